/*
 * Stand-in for the reporting engine's report: copying the settable properties of one control onto
 * another of the same kind, all but its name and what the property grid hides.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		public static void CopyProperties(XRControl source, XRControl destination) {
			PropertyDescriptorCollection destinationProperties = TypeDescriptor.GetProperties(destination);
			foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(source)) {
				if(property.IsReadOnly || !property.IsBrowsable || property.Name == "Name")
					continue;
				PropertyDescriptor target = destinationProperties[property.Name];
				if(target != null && !target.IsReadOnly && target.PropertyType == property.PropertyType)
					target.SetValue(destination, property.GetValue(source));
			}
		}
	}
}
