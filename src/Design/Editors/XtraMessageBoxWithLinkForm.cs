/*
 * Message box form that adds a clickable link label above the buttons and opens LinkLabelUrl when
 * the link is clicked. CreateContent adds the label after the base content. CalcContentSpacing
 * places the label at the message's left edge and pushes the buttons below it, and CheckContentRTL
 * mirrors its bounds for right-to-left layouts. LinkLabelText must be set before the content is
 * created, because the label copies the text only at creation.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using static DevExpress.Data.Utils.SafeProcess;

namespace DevExpress.XtraReports.Design.Editors {
    public class XtraMessageBoxWithLinkForm : XtraMessageBoxForm {
        protected LinkLabelControl LinkLabel { get; private set; }
        public string LinkLabelText { get; set; }
        public string LinkLabelUrl { get; set; }
        protected override void CreateContent() {
            base.CreateContent();
            LinkLabel = new LinkLabelControl { Text = LinkLabelText, AutoSize = true };
            LinkLabel.Initialize(Message.GetLookAndFeel(), false);
            LinkLabel.LinkClicked += LinkLabel_LinkClicked;

            Controls.Add(LinkLabel);
        }
        void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // A null or empty URL makes a click do nothing.
            if(!string.IsNullOrEmpty(LinkLabelUrl)) {
                Start(LinkLabelUrl, null, null);
            }
        }
        protected override void CalcContentSpacing(int buttonsTotalWidth, out int buttonsTop, out int wantedFormWidth) {
            base.CalcContentSpacing(buttonsTotalWidth, out buttonsTop, out wantedFormWidth);
            if(LinkLabel != null) {
                // The width uses the label's right edge before it is moved to the message's left
                // edge.
                wantedFormWidth = Math.Max(wantedFormWidth, LinkLabel.Right + Spacing);
                LinkLabel.Left = MessageRectangle.Left;
                // With buttonsTop 100, Spacing 10 and label height 20, the label spans 90 to 110
                // and the buttons move down to 120.
                LinkLabel.Top = buttonsTop - Spacing;
                buttonsTop = LinkLabel.Bottom + Spacing;
            }
        }
        protected override void CheckContentRTL() {
            base.CheckContentRTL();
            if(!IsRightToLeft)
                return;
            LinkLabel.Bounds = ConvertBoundsToRTL(LinkLabel.Bounds, ClientRectangle);
        }
        public DialogResult ShowMessageBoxDialog(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs(
                lookAndFeel,
                owner,
                text,
                caption,
                DevExpress.XtraEditors.Internal.XtraMessageHelper.MessageBoxButtonsToDialogResults(buttons),
                DevExpress.XtraEditors.Internal.XtraMessageHelper.MessageBoxIconToIcon(icon),
                DevExpress.XtraEditors.Internal.XtraMessageHelper.MessageBoxDefaultButtonToInt(MessageBoxDefaultButton.Button1),
                DefaultBoolean.Default,
                MessageBeepSound.Default
                );
            // The arguments use the first button as default and default boolean and beep settings.
            return ShowMessageBoxDialog(args);
        }
    }
}
