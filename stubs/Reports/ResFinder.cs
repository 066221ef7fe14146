/*
 * Stand-in for the reporting engine's resource finder type.
 */
namespace DevExpress.XtraReports {
	public partial class ResFinder {
	}
}
