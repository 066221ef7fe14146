/*
 * Stand-in for the reporting engine's control: the calculated fields of its report.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public CalculatedFieldCollection ReportCalculatedFields { get { return RootReport?.CalculatedFields; } }
	}
}
