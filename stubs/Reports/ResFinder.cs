/*
 * Stand-in for the reporting engine's marker of the assembly that holds its resources.
 */
namespace DevExpress.XtraReports {
	public partial class ResFinder {
	}
}
