/*
 * Stand-in for the UI-control suite's look-and-feel settings: a source of the skin they name.
 */
using DevExpress.Skins;

namespace DevExpress.LookAndFeel {
	public partial class UserLookAndFeel : ISkinProvider {
	}
}
