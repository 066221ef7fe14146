/*
 * Restores a report control's designer-only properties from a resource set, reading one resource
 * for each design-only property of the control's designer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public class ResLoader : ResLoaderBase {
		public static void LoadDesignTimeProperties(XRControl control, IDesignerHost designerHost, ResourceSet resourceSet) {
			object designer = designerHost.GetDesigner(control);
			var properties = TypeDescriptor.GetProperties(designer, new Attribute[] { DesignOnlyAttribute.Yes });
			foreach(PropertyDescriptor property in properties) {
				// The report itself is keyed as $this and other controls by name, so a control
				// named label1 reads label1.P for a property P.
				string componentName = control is XtraReport ? "$this" : control.Name;
				string resourceName = $"{componentName}.{property.Name}";
				PropInfoAccessor.SetPropertyFromResource(resourceSet, resourceName, designer, property.Name);
			}
		}
	}
}
