/*
 * Stand-in for the reporting engine's data context over a report's calculated fields.
 */
using System.Collections;
using DevExpress.Data.Browsing;

namespace DevExpress.XtraReports.Native.Data {
	public partial class XRDataContext : XRDataContextBase {
		public XRDataContext(IEnumerable calculatedFields, bool supportsLists) : base(new DataContextOptions(supportsLists, true)) {
		}
	}
}
