/*
 * Stand-in for the reporting engine's data context of a report: one built on the report's
 * calculated fields, and the display name of a data member relative to the report's data member.
 */
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native.Data {
	public partial class XRDataContextBase {
		public XRDataContextBase(CalculatedFieldCollection calculatedFields, bool suppressListFilling) : base(new DataContextOptions(!suppressListFilling, true)) {
			CalculatedFields = calculatedFields;
		}
		public CalculatedFieldCollection CalculatedFields { get; private set; }
		public string GetDataMemberDisplayName(object dataSource, string dataMember, string member) {
			if(string.IsNullOrEmpty(member))
				return string.Empty;
			if(!string.IsNullOrEmpty(dataMember) && member.StartsWith(dataMember + "."))
				return member.Substring(dataMember.Length + 1);
			return member;
		}
	}
}
