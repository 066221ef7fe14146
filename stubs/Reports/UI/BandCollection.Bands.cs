/*
 * Stand-in for the reporting engine's band collection: the report that owns it.
 */
namespace DevExpress.XtraReports.UI {
	public partial class BandCollection {
		public XtraReportBase Report { get { return Owner as XtraReportBase; } }
	}
}
