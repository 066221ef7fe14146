/*
 * Stand-in for the reporting engine's cross-tab data field.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabDataField : CrossTabFieldBase {
	}
}
