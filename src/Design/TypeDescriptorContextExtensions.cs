/*
 * The report control a property editor works on: the context's instance, the first such control of
 * a multiple selection, or the control behind a smart-tag action list.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class TypeDescriptorContextExtensions {
		public static T GetControl<T>(this ITypeDescriptorContext context) where T : XRControl {
			object instance = context != null ? context.Instance : null;
			if(instance is object[] instances)
				return instances.OfType<T>().FirstOrDefault();
			if(instance is DesignerActionList actionList)
				return actionList.Component as T;
			return instance as T;
		}
	}
}
