/*
 * The property of the designed control that a field dropped on it binds to: the one its
 * DefaultBindableProperty attribute names.
 */
using System.ComponentModel;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesigner {
		public string GetBindablePropName(DataPair data) {
			DefaultBindablePropertyAttribute attribute = (DefaultBindablePropertyAttribute)TypeDescriptor.GetAttributes(Component)[typeof(DefaultBindablePropertyAttribute)];
			return attribute != null ? attribute.Name : null;
		}
	}
}
