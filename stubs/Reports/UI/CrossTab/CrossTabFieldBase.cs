/*
 * Stand-in for the reporting engine's cross-tab field: a data field a cross tab groups or sums by.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.CrossTab {
	public abstract partial class CrossTabFieldBase {
		public string FieldName { get; set; }
	}
}
