/*
 * Base of the designers of report controls and bands: the designed control, whether it takes
 * child controls, whether it is locked, the cursor the view shows, and the component-change notifications that make an edit undoable and repaint
 * the view.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesignerBase : XRComponentDesigner {
		public XRControl XRControl { get { return Component as XRControl; } }
		public virtual bool CanHaveChildren { get { return false; } }
		public virtual bool CanAddControl(System.Type controlType) {
			return CanHaveChildren && XRControl.CanAddControl(controlType, null);
		}
		public bool Locked { get { return XRControl.ActualLockedInUserDesigner; } }
		public static bool CursorEquals(Cursor cursor) {
			return Cursor.Current == cursor;
		}
		public static void RaiseComponentChanging(IComponentChangeService changeService, IComponent component, string propName) {
			if(changeService != null)
				changeService.OnComponentChanging(component, GetProperty(component, propName));
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component, PropertyDescriptor property, object oldValue, object newValue) {
			if(changeService != null)
				changeService.OnComponentChanged(component, property, oldValue, newValue);
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component) {
			if(changeService != null)
				changeService.OnComponentChanged(component, null, null, null);
		}
		protected static PropertyDescriptor GetProperty(IComponent component, string propName) {
			return string.IsNullOrEmpty(propName) ? null : TypeDescriptor.GetProperties(component)[propName];
		}
	}
}
