/*
 * Stand-in for the reporting engine's fixed list of look-up values.
 */

namespace DevExpress.XtraReports.Parameters {
	[DXDisplayName(typeof(StaticListLookUpSettings), "Static List")]
	public partial class StaticListLookUpSettings : LookUpSettings {
		readonly LookUpValueCollection lookUpValues = new LookUpValueCollection();
		public LookUpValueCollection LookUpValues { get { return lookUpValues; } }
	}
}
