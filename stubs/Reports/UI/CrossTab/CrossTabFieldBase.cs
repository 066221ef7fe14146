/*
 * Stand-in for the reporting engine's cross-tab field: a data field a cross tab groups or sums by,
 * picked by the project's cross-tab field name editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI.CrossTab {
	public abstract partial class CrossTabFieldBase {
		[Editor("DevExpress.XtraReports.Design.CrossTabFieldNameEditor, Designer", typeof(UITypeEditor))]
		public string FieldName { get; set; }
	}
}
