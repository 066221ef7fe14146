/*
 * Stand-in for the reporting engine's data context of a report.
 */
using DevExpress.Data.Browsing;

namespace DevExpress.XtraReports.Native.Data {
	public partial class XRDataContextBase : DataContext {
		public XRDataContextBase(DataContextOptions options) : base(options) {
		}
	}
}
