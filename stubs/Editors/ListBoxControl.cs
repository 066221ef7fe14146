/*
 * Stand-in for the UI suite's list box: a list box with a look and feel whose items may be shown
 * under a text the CustomItemDisplayText event gives.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors {
	public partial class ListBoxControl : ListBox, ISupportLookAndFeel {
		readonly UserLookAndFeel lookAndFeel;
		public ListBoxControl() {
			lookAndFeel = new UserLookAndFeel(this);
			IntegralHeight = false;
			FormattingEnabled = true;
		}
		public event CustomItemDisplayTextEventHandler CustomItemDisplayText;
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }
		public bool ShowFocusRect { get; set; } = true;
		public new BorderStyles BorderStyle {
			get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
			set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		protected override void OnFormat(ListControlConvertEventArgs e) {
			base.OnFormat(e);
			if(CustomItemDisplayText == null)
				return;
			CustomItemDisplayTextEventArgs args = new CustomItemDisplayTextEventArgs(e.ListItem, System.Convert.ToString(e.Value));
			CustomItemDisplayText(this, args);
			e.Value = args.DisplayText;
		}
	}
}
