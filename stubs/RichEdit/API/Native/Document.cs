/*
 * Stand-in for the rich edit API's document over a rich text box: its whole range, the selection,
 * and character updates of a range, applied to the box's text when they end.
 */
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit.API.Native {
	public partial class Document {
		readonly RichTextBox textBox;
		public Document(RichTextBox textBox) {
			this.textBox = textBox;
		}
		public DocumentRange Range { get { return new DocumentRange(0, textBox.TextLength); } }
		public DocumentRange Selection { get { return new DocumentRange(textBox.SelectionStart, textBox.SelectionLength); } }
		public CharacterProperties BeginUpdateCharacters(DocumentRange range) {
			return new CharacterProperties(range);
		}
		public void EndUpdateCharacters(CharacterProperties properties) {
			int selectionStart = textBox.SelectionStart;
			int selectionLength = textBox.SelectionLength;
			textBox.Select(properties.Range.Start, properties.Range.Length);
			if(properties.Font != null)
				textBox.SelectionFont = properties.Font;
			if(properties.ForeColor.HasValue)
				textBox.SelectionColor = properties.ForeColor.Value;
			textBox.Select(selectionStart, selectionLength);
		}
	}
}
