/*
 * The smart-tag button takes the mouse: it is hot-tracked under the pointer, and a left click
 * opens a popup listing the items of the designer's action lists (a method item runs its method
 * when clicked, a property item shows its value), when they have any; the button stays pressed
 * until the popup closes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.View;

namespace DevExpress.XtraReports.Design {
	public abstract partial class SmartTagSelectionItem : IMouseTarget {
		public ContextMenuStrip Popup { get; private set; }
		public bool IsDisposed { get { return fControl.IsDisposed; } }
		public bool ContainsPoint(Point pt, BandViewInfo viewInfo) {
			return Bounds.Contains(pt);
		}
		public void HandleMouseMove(object sender, BandMouseEventArgs e) {
			SetState(sender, SmartTagState | SmartTagState.HotTracked | SmartTagState.ContainsMouse);
			((Control)sender).Cursor = Cursors.Default;
		}
		public void HandleMouseLeave(object sender, EventArgs e) {
			SetState(sender, SmartTagState & ~(SmartTagState.HotTracked | SmartTagState.ContainsMouse));
		}
		public void HandleMouseDown(object sender, BandMouseEventArgs e) {
			if(e.Button == MouseButtons.Left)
				ShowPopup((Control)sender);
		}
		public void HandleMouseUp(object sender, BandMouseEventArgs e) {
		}
		public void HandleDoubleClick(object sender, BandMouseEventArgs e) {
		}
		public void CommitSelection(RectangleF bounds, IComponent defaultSelection) {
		}
		void SetState(object sender, SmartTagState state) {
			if(SmartTagState == state)
				return;
			SmartTagState = state;
			((Control)sender).Invalidate(Rectangle.Ceiling(RectangleF.Inflate(Bounds, 1, 1)));
		}
		void ShowPopup(Control view) {
			Popup?.Dispose();
			ContextMenuStrip popup = Popup = new ContextMenuStrip();
			foreach(DesignerActionList list in fDesigner.ActionLists)
				foreach(DesignerActionItem item in list.GetSortedActionItems())
					popup.Items.Add(CreatePopupItem(list, item));
			if(popup.Items.Count == 0) {
				popup.Dispose();
				Popup = null;
				return;
			}
			SetState(view, SmartTagState | SmartTagState.Pressed | SmartTagState.Popup);
			popup.Closed += (sender, e) => SetState(view, SmartTagState & ~(SmartTagState.Pressed | SmartTagState.Popup));
			RectangleF bounds = Bounds;
			popup.Show(view, Point.Round(new PointF(RightToLeft ? bounds.Right : bounds.Left, bounds.Bottom)));
		}
		static ToolStripItem CreatePopupItem(DesignerActionList list, DesignerActionItem item) {
			DesignerActionMethodItem methodItem = item as DesignerActionMethodItem;
			if(methodItem != null)
				return new ToolStripMenuItem(item.DisplayName, null, (sender, e) => list.GetType().GetMethod(methodItem.MemberName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(list, null));
			DesignerActionPropertyItem propertyItem = item as DesignerActionPropertyItem;
			if(propertyItem != null) {
				PropertyDescriptor property = TypeDescriptor.GetProperties(list)[propertyItem.MemberName];
				object value = property != null ? property.GetValue(list) : null;
				return new ToolStripLabel(item.DisplayName + ": " + (property != null ? property.Converter.ConvertToString(value) : string.Empty));
			}
			return new ToolStripLabel(item.DisplayName);
		}
	}
}
