/*
 * Stand-in for the reporting engine's node of a data source in the field list.
 */
namespace DevExpress.XtraReports.Native {
	public partial class DataSourceListNode : DataMemberListNodeBase {
		public DataSourceListNode(object dataSource, string dataMember, string text) : base(dataSource, dataMember, null) {
			Text = text;
		}
		public override bool IsDataMemberNode { get { return false; } }
	}
}
