/*
 * Stand-in for the reporting engine's field-list node: a data member of a data source, with the
 * property it stands for.
 */
using System.ComponentModel;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Native {
	public partial class DataMemberListNodeBase : TreeListNode {
		public DataMemberListNodeBase(object dataSource, string dataMember, PropertyDescriptor property)
			: base(property != null ? property.DisplayName : dataMember) {
			DataSource = dataSource;
			DataMember = dataMember;
			Property = property;
		}
		public object DataSource { get; private set; }
		public string DataMember { get; private set; }
		public PropertyDescriptor Property { get; private set; }
		public virtual bool IsDataMemberNode { get { return Property != null; } }
	}
}
