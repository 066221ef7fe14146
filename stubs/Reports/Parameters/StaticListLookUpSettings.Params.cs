/*
 * Stand-in for the reporting engine's fixed list of look-up values.
 */

namespace DevExpress.XtraReports.Parameters {
	public partial class StaticListLookUpSettings {
		readonly LookUpValueCollection lookUpValues = new LookUpValueCollection();
		public LookUpValueCollection LookUpValues { get { return lookUpValues; } }
	}
}
