/*
 * Stand-in for the UI suite's operation run on each node of a tree list by its nodes iterator.
 */
namespace DevExpress.XtraTreeList.Nodes.Operations {
	public abstract partial class TreeListOperation {
		public abstract void Execute(TreeListNode node);
	}
}
