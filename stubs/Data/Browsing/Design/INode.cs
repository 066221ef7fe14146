/*
 * Stand-in for the data layer's node of a data source tree: the source itself, a list in it or a
 * field, named by its data member path.
 */
using System.Collections;

namespace DevExpress.Data.Browsing.Design {
	public interface INode {
		bool IsEmpty { get; }
		bool IsDataSourceNode { get; }
		bool IsDataMemberNode { get; }
		bool IsList { get; }
		string DataMember { get; }
		IList ChildNodes { get; }
	}
}
