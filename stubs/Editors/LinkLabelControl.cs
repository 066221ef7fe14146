/*
 * Stand-in for the editors' hyperlink label.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors {
	public partial class LinkLabelControl : LinkLabel {
		public UserLookAndFeel LookAndFeel { get; private set; }
		public void Initialize(UserLookAndFeel lookAndFeel, bool allowHtmlText) {
			LookAndFeel = lookAndFeel;
		}
	}
}
