/*
 * Stand-in for the tree list's node: the data record it shows, the record's field values, whether
 * it is expanded and the visible node above it.
 */
using System.ComponentModel;

namespace DevExpress.XtraTreeList.Nodes {
	public partial class TreeListNode {
		internal object Record { get; set; }
		public TreeList TreeList { get { return TreeView as TreeList; } }
		public bool Expanded { get { return IsExpanded; } }
		public new TreeListNode PrevVisibleNode { get { return base.PrevVisibleNode as TreeListNode; } }
		public object GetValue(string fieldName) {
			PropertyDescriptor property = Record != null && fieldName != null ? TypeDescriptor.GetProperties(Record)[fieldName] : null;
			return property != null ? property.GetValue(Record) : null;
		}
	}
}
