/*
 * Stand-in for the reporting engine's node of one field of a data source.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	public partial class DataMemberListNode : DataMemberListNodeBase {
		public DataMemberListNode(object dataSource, string dataMember, PropertyDescriptor property) : base(dataSource, dataMember, property) {
		}
	}
}
