#if !DEBUGTEST
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.DragDrop;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Snapping;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.Design {
	public class FieldDragHandler : DragHandlerBase {
		public static Type DragType {
			get { return typeof(DataInfo[]); }
		}
		bool specialDrop;
		bool canAssignBinding;
		XRControl control = null;
		DataInfo[] dataInfo = null;
		FieldPositionFinder positionFinder;
		public FieldDragHandler(IDesignerHost host) : base(host) {
			positionFinder = new FieldPositionFinder(host);
		}
		public override void HandleDragEnter(object sender, DragEventArgs e) {
			base.HandleDragEnter(sender, e);
			if(e.Data.GetDataPresent(FieldDragHandler.DragType))
				dataInfo = e.Data.GetData(FieldDragHandler.DragType) as DataInfo[];
			positionFinder.Init(dataInfo);
			if(dataInfo != null) {
				control = DragDropHelper.CreateFakeDragControl(Host, dataInfo);
				control.SyncDpi(RootReport.Dpi);
				SnapControlSize();
			}
		}
		void SnapControlSize() {
			if(SnapToGrid) {
				control.SizeF = GetSnappedToGridSize(control.SizeF);
			}
		}
		public override void HandleDragOver(object sender, DragEventArgs e) {
			int keyState = GetKeyState(e);
			specialDrop = (keyState & 2) != 0 || (keyState & 4) != 0;
			canAssignBinding = (keyState & 8) == 0;
			ControlPosition position = positionFinder.GetPositionByPoint(e.GetMousePosition(), canAssignBinding);
			if(position == null) {
				ResetUI(e);
				return;
			}
			if(position.ActionInfo.Kind == ActionKind.CancelDrop) {
				e.Effect = DragDropEffects.None;
				DrawActionInfo(position.ActionInfo);
				ResetUI(true);
				return;
			}
			e.Effect = DragDropEffects.Copy;
			DrawActionInfo(position.ActionInfo);
			if(position.DragDropAction == DragDropAction.Change) {
				ResetUI(true);
				if(!IsCommonChangePosition(position)) {
					XRTextControlBaseDesigner textBaseDesigner = Host.GetDesigner(position.TargetControl) as XRTextControlBaseDesigner;
					if(textBaseDesigner != null && !textBaseDesigner.IsInplaceEditingMode) {
						textBaseDesigner.ShowInplaceEditor(false);
						textBaseDesigner.CommitInplaceEditorOnDragLeaveDrop = true;
					}
				}
			} else {
				UpdateXRTableBounds(position);
				RectangleF boundsInBandView = ZoomService.GetInstance(Host).ToScaledPixels(control.BoundsF, control.Dpi);
				HandleDragOverCore(e, position.TargetControl, control, new XRControl[] { control }, new RectangleF[] { boundsInBandView });
			}
		}
		static int GetKeyState(DragEventArgs e) {
			if(e.KeyState != 0)
				return e.KeyState;
			Keys keys = Control.ModifierKeys;
			return (Control.MouseButtons.HasFlag(MouseButtons.Right) ? 2 : 0) | (keys.HasFlag(Keys.Shift) ? 4 : 0) | (keys.HasFlag(Keys.Control) ? 8 : 0);
		}
		bool IsCommonChangePosition(ControlPosition position) {
			if(position == null || position.DragDropAction != DragDropAction.Change || position.ActionInfo.Kind == ActionKind.CancelDrop)
				return false;
			ControlChangePosition ConreteChangePosition = position as ControlChangePosition;
			return ConreteChangePosition == null || ConreteChangePosition.ChangeAction != ControlChangeAction.AssignMailMerge;
		} 
		public override void HandleDragDrop(object sender, DragEventArgs e) {
			base.HandleDragDrop(sender, e);
			try {
				ControlPosition position = positionFinder.GetPositionByPoint(e.GetMousePosition(), canAssignBinding);
				if(position == null || position.ActionInfo.Kind == ActionKind.CancelDrop) return;
				ControlPositionProcessor processor = new ControlPositionProcessor(Host, position, dataInfo);
				switch(position.DragDropAction) {
					case DragDropAction.Create:
						processor.CreateControl(GetDropPoint(e, position), specialDrop);
						return;
					case DragDropAction.Change:
						processor.ChangeControl();
						return;
				}
			} finally {
				dataInfo = null;
			}
		}
		PointF GetDropPoint(DragEventArgs e, ControlPosition position) {
			XRControl targetControl = position.TargetControl;
			PointF pt = EvalBandPoint(e, targetControl.Band);
			PointF snappedPoint = SnappingHelper.IsSnappingAllowed ?
				SnappingHelper.SnapRectLocation(pt, targetControl.Band, control, new XRControl[] { control }, Host) : pt;
			snappedPoint = BandViewSvc.ControlViewToScreen(snappedPoint, targetControl.Band);
			return snappedPoint;
		}
		public override void HandleDragLeave(object sender, EventArgs e) {
			base.HandleDragLeave(sender, e);
			dataInfo = null;
		}
		public override void HandleGiveFeedback(object sender, GiveFeedbackEventArgs e) {
			bool canAssignBinding = !Control.ModifierKeys.HasFlag(Keys.Control);
			ControlPosition position = positionFinder.GetPositionByPoint(Control.MousePosition, canAssignBinding);
			bool showCanAssignBinding = IsCommonChangePosition(position);
			if(showCanAssignBinding) {
				e.UseDefaultCursors = false;
				if(!object.Equals(Cursor.Current, XRCursors.CanAssignBindingCursor)) {
					Cursor.Current = XRCursors.CanAssignBindingCursor;
				}
			} else {
				e.UseDefaultCursors = true;
			}
		}
		void UpdateXRTableBounds(ControlPosition controlPosition) {
			XRTable xrTable = control as XRTable;
			if(xrTable != null) {
				UpdateXRTableBounds(xrTable, controlPosition.TargetControl);
				SnapControlSize();
			}
		}
		void UpdateXRTableBounds(XRTable table, XRControl targetControl) {
			Band band = targetControl.Band;
			if(band is VerticalBand) {
				table.WidthF = DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(XRTableDesigner.GetVerticalTableWidth(), 100, RootReport.Dpi);
				table.HeightF = band.HeightF;
			} else {
				table.WidthF = RootReport.PageWidth - RootReport.Margins.Left - RootReport.Margins.Right;
				table.HeightF = DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(DevExpress.XtraReports.Native.DefaultSizes.Table.Height, 100, RootReport.Dpi);
			}
		}
		protected override PointF EvalBandPoint(DragEventArgs e, Band band) {
			PointF bandPoint = BandViewSvc.ScreenToControlView(new Point(e.X, e.Y), band);
			SizeF switcherSize = GetControlScreenSize(control);
			if(control is XRTable) {
				if(band is VerticalBand)
					return new PointF(bandPoint.X - switcherSize.Width / 2, 0);
				return new PointF(0, bandPoint.Y - switcherSize.Height / 2);
			}
			return new PointF(bandPoint.X - switcherSize.Width / 2, bandPoint.Y - switcherSize.Height / 2);
		}
	}
}
#endif
