/*
 * Stand-in for the rich edit control's clear formatting command: it resets the character
 * formatting of the selection, or of the whole text with no selection, to the control's font and
 * color.
 */
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit.Commands {
	public partial class ClearFormattingCommand : RichEditCommand {
		public ClearFormattingCommand(RichEditControl control) : base(control) {
		}
		public override void Execute() {
			ResetCharacterFormatting();
		}
		protected virtual void ResetCharacterFormatting() {
			Document document = Control.Document;
			DocumentRange range = document.Selection.Length > 0 ? document.Selection : document.Range;
			CharacterProperties properties = document.BeginUpdateCharacters(range);
			properties.SetFont(Control.Font);
			properties.ForeColor = Control.ForeColor;
			document.EndUpdateCharacters(properties);
		}
	}
}
