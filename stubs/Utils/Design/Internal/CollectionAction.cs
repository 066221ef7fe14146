/*
 * Stand-in for the UI suite's kinds of change of an edited collection.
 */
namespace DevExpress.Utils.Design.Internal {
	public enum CollectionAction {
		Add,
		Remove,
		Clear
	}
}
