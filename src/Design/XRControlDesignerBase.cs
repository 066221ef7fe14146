/*
 * Base of the designers of report controls and bands: the designed control, whether it takes
 * child controls, whether it is locked, the cursor the view shows, the component-change
 * notifications for a property by name or for a control's child collection (a report's bands,
 * another control's controls) that make an edit undoable and repaint the view, and deleting its
 * control with the controls inside it through the designer host.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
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
		public static void RaiseComponentChanging(IComponentChangeService changeService, IComponent component, params string[] propNames) {
			foreach(string propName in propNames ?? new string[] { null })
				changeService?.OnComponentChanging(component, GetProperty(component, propName));
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component, PropertyDescriptor property, object oldValue, object newValue) {
			changeService?.OnComponentChanged(component, property, oldValue, newValue);
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component, string propName, object oldValue, object newValue) {
			changeService?.OnComponentChanged(component, GetProperty(component, propName), oldValue, newValue);
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component) {
			changeService?.OnComponentChanged(component, null, null, null);
		}
		protected static PropertyDescriptor GetProperty(IComponent component, string propName) {
			return string.IsNullOrEmpty(propName) ? null : TypeDescriptor.GetProperties(component)[propName];
		}
		public static void RaiseCollectionChanging(XRControl control, IComponentChangeService changeService) {
			changeService?.OnComponentChanging(control, GetCollectionProperty(control));
		}
		public static void RaiseCollectionChanged(XRControl control, IComponentChangeService changeService) {
			changeService?.OnComponentChanged(control, GetCollectionProperty(control), null, null);
		}
		static PropertyDescriptor GetCollectionProperty(XRControl control) {
			return Accessor.GetPropertyDescriptor(control, control is XtraReportBase ? "Bands" : "Controls");
		}
		public void DeleteComponent() {
			IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
			XRControl control = (XRControl)Component;
			IComponentChangeService changeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			XRControl parent = control.Parent;
			if(parent != null) {
				RaiseCollectionChanging(parent, changeService);
				control.Parent = null;
			}
			List<XRControl> controls = control.AllControls<XRControl>().Where(x => x.Site != null).ToList();
			controls.Add(control);
			ControlDestroyer.Destroy(controls, host);
			if(parent != null)
				RaiseCollectionChanged(parent, changeService);
		}
	}
}
