/*
 * Stand-in for the UI-control suite's look-and-feel settings: a skin name and a parent the
 * settings are taken from while UseDefaultLookAndFeel is set.
 */
using System;

namespace DevExpress.LookAndFeel {
	public partial class UserLookAndFeel {
		static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);
		string skinName = "Default";
		public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
		public object OwnerControl { get; private set; }
		public UserLookAndFeel ParentLookAndFeel { get; set; }
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public event EventHandler StyleChanged;
		public UserLookAndFeel(object ownerControl) {
			OwnerControl = ownerControl;
		}
		public string SkinName {
			get {
				if(UseDefaultLookAndFeel && this != defaultLookAndFeel)
					return (ParentLookAndFeel ?? defaultLookAndFeel).SkinName;
				return skinName;
			}
			set {
				skinName = value;
				UseDefaultLookAndFeel = false;
				StyleChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		public void Assign(UserLookAndFeel source) {
			if(source == null)
				return;
			skinName = source.SkinName;
			UseDefaultLookAndFeel = source.UseDefaultLookAndFeel;
			StyleChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
