/*
 * Stand-in for the UI-control suite's look-and-feel settings: the settings in effect (the parent's
 * or the default ones while UseDefaultLookAndFeel is set), which provide the skin.
 */
using DevExpress.Skins;

namespace DevExpress.LookAndFeel {
	public partial class UserLookAndFeel : ISkinProvider {
		public UserLookAndFeel ActiveLookAndFeel {
			get {
				if(UseDefaultLookAndFeel && this != defaultLookAndFeel)
					return (ParentLookAndFeel ?? defaultLookAndFeel).ActiveLookAndFeel;
				return this;
			}
		}
	}
}
