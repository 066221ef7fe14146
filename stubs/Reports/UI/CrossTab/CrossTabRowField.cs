/*
 * Stand-in for the reporting engine's cross-tab row field.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabRowField : CrossTabGroupFieldBase {
	}
}
