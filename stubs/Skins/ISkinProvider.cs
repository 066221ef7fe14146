/*
 * Stand-in for the UI-control suite's provider of the active skin name.
 */
namespace DevExpress.Skins {
	public partial interface ISkinProvider {
		string SkinName { get; }
	}
}
