/*
 * Stand-in for the reporting engine's cross-tab column field.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabColumnField : CrossTabGroupFieldBase {
	}
}
