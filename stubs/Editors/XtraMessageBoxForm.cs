/*
 * Stand-in for the editors' message box: an icon, the message and a row of buttons under it,
 * laid out to fit and shown modally; the clicked button is the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class XtraMessageBoxForm : Form {
		readonly Label messageLabel = new Label { AutoSize = true, MaximumSize = new Size(500, 0) };
		protected XtraMessageBoxArgs Message { get; private set; }
		protected int Spacing { get { return 12; } }
		protected Rectangle MessageRectangle { get { return messageLabel.Bounds; } }
		protected bool IsRightToLeft { get { return RightToLeft == RightToLeft.Yes; } }
		protected static Rectangle ConvertBoundsToRTL(Rectangle bounds, Rectangle client) {
			return new Rectangle(client.Right - bounds.Right + client.Left, bounds.Top, bounds.Width, bounds.Height);
		}
		protected virtual void CreateContent() {
			messageLabel.Text = Message.Text;
			messageLabel.Location = new Point(Spacing + (Message.Icon != null ? Message.Icon.Width + Spacing : 0), Spacing);
			Controls.Add(messageLabel);
		}
		protected virtual void CalcContentSpacing(int buttonsTotalWidth, out int buttonsTop, out int wantedFormWidth) {
			buttonsTop = messageLabel.Bottom + Spacing;
			wantedFormWidth = Math.Max(buttonsTotalWidth, messageLabel.Right) + Spacing;
		}
		protected virtual void CheckContentRTL() {
			if(IsRightToLeft)
				messageLabel.Bounds = ConvertBoundsToRTL(messageLabel.Bounds, ClientRectangle);
		}
		internal void PrepareDialog(XtraMessageBoxArgs args) {
			Message = args;
			Text = args.Caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			CreateContent();
			var buttons = new Button[args.Buttons.Length];
			int buttonsWidth = 0;
			for(int i = 0; i < buttons.Length; i++) {
				// Each caption is the DialogResult name, such as OK or Cancel, not the localized
				// caption the library's form shows.
				buttons[i] = new Button { Text = args.Buttons[i].ToString(), DialogResult = args.Buttons[i] };
				buttonsWidth += buttons[i].Width + Spacing;
			}
			CalcContentSpacing(buttonsWidth + Spacing, out int buttonsTop, out int formWidth);
			ClientSize = new Size(formWidth, buttonsTop + (buttons.Length > 0 ? buttons[0].Height : 0) + Spacing);
			int left = ClientSize.Width - buttonsWidth;
			foreach(Button button in buttons) {
				button.Location = new Point(left, buttonsTop);
				left += button.Width + Spacing;
				Controls.Add(button);
			}
			if(buttons.Length > 0)
				AcceptButton = buttons[Math.Min(args.DefaultButtonIndex, buttons.Length - 1)];
			CheckContentRTL();
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if(Message?.Icon != null)
				e.Graphics.DrawIcon(Message.Icon, Spacing, Spacing);
		}
		public DialogResult ShowMessageBoxDialog(XtraMessageBoxArgs args) {
			PrepareDialog(args);
			// Shows a plain Windows Forms dialog that ignores the args' look and feel, HTML text
			// setting and beep sound, all of which the library's form applies.
			return ShowDialog(args.Owner);
		}
	}
}
