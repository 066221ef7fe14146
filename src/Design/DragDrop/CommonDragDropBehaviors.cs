/*
 * Connects the DevExpress drag-and-drop manager to a WinForms designer control that implements
 * IDragDropSupport. Enter and over events carrying data that XRDataFormats accepts are turned into
 * WinForms DragEventArgs and passed to the owner's OnDragEnter and OnDragOver. The effect the
 * owner picks is then mapped back to a DevExpress drag action. The inProcess flag is set by enter
 * and over and cleared by leave, and it decides whether drop and leave reach the owner.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraReports.Design.DragDrop;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
	internal class ControlDragDropBehavior<T> : DragDropBehaviorSourceBase<T> where T : Control, IDragDropSupport {
		/// <summary>
		/// Set once an enter or over event has been passed to the owner, so the owner only sees a
		/// drop or leave for a drag it has already handled.
		/// </summary>
		bool inProcess;
		protected override IntPtr Handle { get { return Owner.Handle; } }
		protected override bool IsHandleCreated { get { return Owner.IsHandleCreated; } }
		/// <summary>
		/// Drags that come from outside the application are not accepted; only the in-process
		/// report designer payloads handled below apply.
		/// </summary>
		protected override bool AllowSystemDrop { get { return false; } }
		public ControlDragDropBehavior(T control) : base(control) { }

		public override void DragEnter(DragEnterEventArgs e) {
			var dragEventArgs = e.ToDragEventArgs();
			if(dragEventArgs != null) {
				Owner.OnDragEnter(dragEventArgs);
				GiveFeedback(e, dragEventArgs.Effect);
				inProcess = true;
			}
			// The owner's handler writes the effect it wants into dragEventArgs.Effect, and that
			// choice becomes the reported action. Data that is not valid report data always yields
			// None.
			e.Action = dragEventArgs != null ? dragEventArgs.Effect.ToActions() : DragDropActions.None;
		}
		public override void DragOver(DragOverEventArgs e) {
			var dragEventArgs = e.ToDragEventArgs();
			if(dragEventArgs != null) {
				Owner.OnDragOver(dragEventArgs);
				GiveFeedback(e, dragEventArgs.Effect);
				inProcess = true;
			}
			e.Action = dragEventArgs != null ? dragEventArgs.Effect.ToActions() : DragDropActions.None;
		}
		public override void DragDrop(DragDropEventArgs e) {
			if(inProcess) {
				Owner.OnDragDrop(e.ToDragEventArgs());
			}
		}
		public override void DragLeave(DragLeaveEventArgs e) {
			if(inProcess) {
				Owner.OnDragLeave(EventArgs.Empty);
			}
			inProcess = false;
		}
		/// <summary>
		/// The owner gets a chance to pick a cursor. If it turns off default cursors, whatever
		/// cursor it set as Cursor.Current is copied to the DevExpress arguments.
		/// </summary>
		void GiveFeedback(DXDragEventArgs e, DragDropEffects effect) {
			var args = new GiveFeedbackEventArgs(effect, true);
			Owner.OnGiveFeedback(args);
			if(!args.UseDefaultCursors) {
				e.Cursor = Cursor.Current;
			}
		}
	}
}

namespace DevExpress.XtraReports.Design.DragDrop {
	/// <summary>
	/// Decides which drag payloads the report designer takes: styles and formatting rules, report
	/// controls, and data components.
	/// </summary>
	internal static class XRDataFormats {
		public const string ReportExplorerData = "XR_ReportExplorerData";
		public static bool IsValidData(object data) {
			return IsFormattingComponentData(data) || IsXRControlData(data) || IsDataComponentData(data);
		}
		public static bool IsFormattingComponentData(object data) {
			return data is XRControlStyle || data is FormattingRule;
		}
		public static bool IsXRControlData(object data) {
			// Bands are report controls too but are excluded here, so a dragged band counts as
			// invalid data.
			return data is XRControl && !(data is Band);
		}
		public static bool IsDataComponentData(object data) {
			return data is DataAccess.IDataComponent;
		}
	}
}
