/*
 * Stand-in for the reporting engine's group field: the data field a group header groups rows by.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class GroupField {
		[Editor("DevExpress.XtraReports.Design.FieldNameEditor, Designer", typeof(UITypeEditor))]
		public string FieldName { get; set; } = string.Empty;
	}
}
