/*
 * Stand-in for the UI-control suite's source of a skin: the name of the skin in use.
 */
namespace DevExpress.Skins {
	public partial interface ISkinProvider {
		string SkinName { get; }
	}
}
