/*
 * Base of the mouse targets of report controls: the cursor over the control, selection on a
 * left or right click (Ctrl toggles), and rubber-band selection of the controls a dragged
 * rectangle touches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
	public class MouseTargetBase : ControlAdapterBase, IMouseTarget {
		public MouseTargetBase(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) {
		}
		/// <summary>
		/// Follows the control's state. The mouse target service replaces a cached target whose
		/// control is disposed.
		/// </summary>
		public bool IsDisposed { get { return XRControl.IsDisposed; } }
		ISelectionService SelectionService { get { return GetService(typeof(ISelectionService)) as ISelectionService; } }
		public virtual bool ContainsPoint(Point pt, BandViewInfo viewInfo) {
			// Returns false without view info; otherwise it tests the control's client bounds in
			// that view.
			return viewInfo != null && BandViewSvc.GetControlClientBounds(XRControl, viewInfo).Contains(pt);
		}
		public virtual void HandleMouseMove(object sender, BandMouseEventArgs e) {
			Cursor cursor = GetCursor(e.Location);
			((Control)sender).Cursor = cursor;
			// Setting both the control's cursor and the current cursor shows the new shape at
			// once, not only on the next move.
			Cursor.Current = cursor;
		}
		public virtual void HandleMouseDown(object sender, BandMouseEventArgs e) {
			// Middle and other buttons leave the selection as it is.
			if(!e.Button.HasFlag(MouseButtons.Left) && !e.Button.HasFlag(MouseButtons.Right))
				return;
			ISelectionService selectionService = SelectionService;
			if(selectionService == null)
				return;
			// With Ctrl the control toggles in or out of the selection. Without it, an unselected
			// control replaces the selection, while an already selected one only becomes primary,
			// so the other selected controls stay selected.
			if((Control.ModifierKeys & Keys.Control) == Keys.Control)
				selectionService.SetSelectedComponents(new object[] { XRControl }, SelectionTypes.Toggle);
			else if(!selectionService.GetComponentSelected(XRControl))
				selectionService.SetSelectedComponents(new object[] { XRControl }, SelectionTypes.Replace);
			else
				selectionService.SetSelectedComponents(new object[] { XRControl }, SelectionTypes.Primary);
		}
		public virtual void HandleMouseUp(object sender, BandMouseEventArgs e) {
		}
		public virtual void HandleDoubleClick(object sender, BandMouseEventArgs e) {
		}
		public virtual void HandleMouseLeave(object sender, EventArgs e) {
		}
		public void CommitSelection(RectangleF bounds, IComponent defaultSelection) {
			// Controls touched by the rectangle replace the selection, each once. With none, the
			// default selection replaces it; with no default either, the selection is left as it
			// was.
			IComponent[] components = GetSelectedComponents(bounds).Distinct().ToArray();
			ISelectionService selectionService = SelectionService;
			if(selectionService == null)
				return;
			if(components.Length > 0)
				selectionService.SetSelectedComponents(components, SelectionTypes.Replace);
			else if(defaultSelection != null)
				selectionService.SetSelectedComponents(new object[] { defaultSelection }, SelectionTypes.Replace);
		}
		protected virtual Cursor GetCursor(Point pt) {
			return Cursors.Default;
		}
		protected virtual IEnumerable<IComponent> GetSelectedComponents(RectangleF bounds) {
			// Only direct child controls are tested, against their screen bounds, so the rectangle
			// must be given in screen coordinates.
			foreach(XRControl control in XRControl.Controls)
				if(BandViewSvc.GetControlScreenBounds(control).IntersectsWith(bounds))
					yield return control;
		}
		protected ToolboxItem GetSelectedToolboxItem() {
			IToolboxService toolboxService = GetService(typeof(IToolboxService)) as IToolboxService;
			// Returns null when no toolbox service is available.
			return toolboxService?.GetSelectedToolboxItem(GetService(typeof(IDesignerHost)) as IDesignerHost);
		}
	}
}
