/*
 * Stand-in for the UI-control suite's skin: the set of painted elements of one look.
 */
namespace DevExpress.Skins {
	public partial class Skin {
	}
}
