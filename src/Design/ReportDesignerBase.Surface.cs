/*
 * The root designer's design view: the report frame that shows the bands, and the services the
 * view and its drag handlers look up (band view infos, mouse targets, bounds adapters, designer
 * behaviours, vertical-band scrolling, splitting, drag and drop with the explorer's and the gallery's drag-drop services, capture painting, zoom and lock), added to the host when
 * the view is created. The view is laid out again and repainted when a component, the selection,
 * the zoom or the capture painting changes. A picked toolbox item creates its controls in the
 * container that takes them (cross-band controls in the report), at the drop point when there is
 * one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using DevExpress.XtraReports.Design.Adapters;
using DevExpress.XtraReports.Design.Behaviours;
using DevExpress.XtraReports.Design.MouseTargets;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public ReportFrame ReportFrame { get { return view; } }
		ReportFrame CreateReportFrame() {
			ReportFrame frame = new ReportFrame(fDesignerHost);
			fDesignerHost.AddService(typeof(IBandViewInfoService), frame);
			fDesignerHost.AddService(typeof(IDragDropService), new DragDropService(fDesignerHost));
			fDesignerHost.AddService(typeof(IReportExplorerDragDropService), new ReportExplorerDragDropService(fDesignerHost));
			fDesignerHost.AddService(typeof(IReportGalleryDragDropService), new ReportGalleryDragDropService(fDesignerHost));
			if(fDesignerHost.GetService(typeof(IToolboxService)) == null)
				fDesignerHost.AddService(typeof(IToolboxService), new DevExpress.XtraReports.UserDesigner.Native.XRToolboxService());
			fDesignerHost.AddService(typeof(IMouseTargetService), new MouseTargetService(fDesignerHost));
			fDesignerHost.AddService(typeof(SplitService), new SplitService());
			fDesignerHost.AddService(typeof(IBoundsAdapterService), new BoundsAdapterService(fDesignerHost));
			fDesignerHost.AddService(typeof(IDesignerBehaviourService), new DesignerBehaviourService(fDesignerHost));
			fDesignerHost.AddService(typeof(VerticalBandScrolling.IVerticalBandScrollService), new VerticalBandScrolling.VerticalBandScrollService(fDesignerHost, this));
			CapturePaintService capturePaintService = new CapturePaintService();
			fDesignerHost.AddService(typeof(CapturePaintService), capturePaintService);
			capturePaintService.Changed += (s, e) => frame.Invalidate();
			ZoomService.GetInstance(fDesignerHost).ZoomChanged += (s, e) => frame.InvalidateViewInfo();
			LockService.GetInstance(fDesignerHost);
			IComponentChangeService changeService = fDesignerHost.GetService<IComponentChangeService>();
			if(changeService != null) {
				changeService.ComponentChanged += (s, e) => frame.InvalidateViewInfo();
				changeService.ComponentAdded += (s, e) => frame.InvalidateViewInfo();
				changeService.ComponentRemoved += (s, e) => frame.InvalidateViewInfo();
			}
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			if(selectionService != null)
				selectionService.SelectionChanged += (s, e) => frame.InvalidateViewInfo();
			view = frame;
			frame.InvalidateViewInfo();
			return frame;
		}
		public void ToolPicked(ToolboxItem tool) {
			DesignerTransaction transaction = fDesignerHost.CreateTransaction("Create " + tool.DisplayName);
			try {
				IComponent[] components = tool.CreateComponents(fDesignerHost, new Hashtable());
				RectangleF dragBounds = CapturePaintService.GetDragBounds(fDesignerHost);
				IBandViewInfoService bandViewService = fDesignerHost.GetService<IBandViewInfoService>();
				IComponentChangeService changeService = fDesignerHost.GetService<IComponentChangeService>();
				foreach(XRControl control in components.OfType<XRControl>().Where(x => x.Parent == null && !(x is Band))) {
					if(control is XRCrossBandControl crossBandControl) {
						XRControlDesignerBase.RaiseComponentChanging(changeService, Report, nameof(XtraReport.CrossBandControls));
						Report.CrossBandControls.Add(crossBandControl);
						XRControlDesignerBase.RaiseComponentChanged(changeService, Report, TypeDescriptor.GetProperties(Report)[nameof(XtraReport.CrossBandControls)], null, null);
						continue;
					}
					XRControl parent = ParentSearchHelper.FindParent(Report, control.GetType(), fDesignerHost);
					if(dragBounds != RectangleF.Empty) {
						RectangleF bounds = bandViewService.ScreenToControl(dragBounds, parent);
						if(control is XRCrossTab)
							bounds.Inflate((control.WidthF - bounds.Width) / 2, (control.HeightF - bounds.Height) / 2);
						control.BoundsF = bounds;
					}
					XRControlDesignerBase.RaiseComponentChanging(changeService, parent, nameof(XRControl.Controls));
					parent.Controls.Add(control);
					XRControlDesignerBase.RaiseComponentChanged(changeService, parent, TypeDescriptor.GetProperties(parent)[nameof(XRControl.Controls)], null, null);
				}
				SelectComponents(components);
				transaction.Commit();
			} catch {
				transaction.Cancel();
				throw;
			}
		}
		public object[] GetSelectedComponents() {
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			return selectionService != null ? selectionService.GetSelectedComponents().Cast<object>().ToArray() : new object[0];
		}
		public void SelectComponents(ICollection components) {
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			if(selectionService != null)
				selectionService.SetSelectedComponents(components, SelectionTypes.Replace);
		}
	}
}
