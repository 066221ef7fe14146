/*
 * Stand-in for the editors' popup container: a panel that a popup editor shows as its drop-down.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
	public partial class PopupContainerControl : Panel {
		public new BorderStyles BorderStyle {
			get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
			set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
	}
}
