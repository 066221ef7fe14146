/*
 * Stand-in for the editors' message box settings: look and feel, owner, text, caption, buttons,
 * icon, default button, markup and sound.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public partial class XtraMessageBoxArgs {
		/// <summary>
		/// Properties here can be set only through this constructor, unlike the library's class,
		/// whose properties can also be set after it is created.
		/// </summary>
		public XtraMessageBoxArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound messageBeepSound) {
			LookAndFeel = lookAndFeel;
			Owner = owner;
			Text = text;
			Caption = caption;
			Buttons = buttons;
			Icon = icon;
			DefaultButtonIndex = defaultButtonIndex;
			AllowHtmlText = allowHtmlText;
			MessageBeepSound = messageBeepSound;
		}
		public UserLookAndFeel LookAndFeel { get; private set; }
		public IWin32Window Owner { get; private set; }
		public string Text { get; private set; }
		public string Caption { get; private set; }
		public DialogResult[] Buttons { get; private set; }
		public Icon Icon { get; private set; }
		public int DefaultButtonIndex { get; private set; }
		public DefaultBoolean AllowHtmlText { get; private set; }
		public MessageBeepSound MessageBeepSound { get; private set; }
	}
}
