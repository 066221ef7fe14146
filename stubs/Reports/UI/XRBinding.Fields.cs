/*
 * Stand-in for the reporting engine's data binding: made for, or pointed at, a data member.
 */
using DevExpress.Data.Browsing;

namespace DevExpress.XtraReports.UI {
	public partial class XRBinding {
		public string FormatString { get; set; }
		public static XRBinding Create(string propertyName, object dataSource, string dataMember, string formatString) {
			return new XRBinding(propertyName, dataSource, dataMember) { FormatString = formatString };
		}
		public void Assign(DataPair data) {
			DataSource = data.Source;
			DataMember = data.Member;
		}
	}
}
