/*
 * Stand-in for the reporting engine's data binding: a data member of a data source whose value is
 * shown with a format string, edited in the designer by the project's binding format editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class DataBinding {
		public object DataSource { get; set; }
		public string DataMember { get; set; } = string.Empty;
		[Editor("DevExpress.XtraReports.Design.DataBindingFormatStringEditor, Designer", typeof(UITypeEditor))]
		public string FormatString { get; set; } = string.Empty;
		public static bool IsThereBinding(object instance) {
			DataBinding binding = instance as DataBinding;
			return binding != null && !string.IsNullOrEmpty(binding.DataMember);
		}
	}
}
