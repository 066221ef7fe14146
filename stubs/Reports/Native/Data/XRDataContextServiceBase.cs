/*
 * Stand-in for the reporting engine's data context service of a report: the data contexts it makes
 * are the report's.
 */
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native.Data {
	public partial class XRDataContextServiceBase : IDataContextService {
		public XRDataContextServiceBase(XtraReport report) {
			Report = report;
		}
		public XtraReport Report { get; private set; }
		public DataContext CreateDataContext(DataContextOptions options) {
			return new XRDataContextBase(options);
		}
	}
}
