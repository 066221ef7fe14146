/*
 * Stand-in for the editors' text editor: a text box whose text, parsed to the value type its
 * settings name, is the edit value.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class TextEdit : BaseEdit {
		protected readonly TextBox textBox = new TextBox();
		bool updating;
		public TextEdit() {
			textBox.Dock = DockStyle.Fill;
			textBox.TextChanged += (s, e) => {
				if(updating)
					return;
				// The text is parsed on every change, and ValidateOnEnterKey is never read here,
				// unlike the library, where Enter then validates the editor.
				base.EditValue = ParseText(textBox.Text);
			};
			Controls.Add(textBox);
		}
		object ParseText(string text) {
			System.Type type = Properties.EditValueType;
			if(type == null || type == typeof(string))
				return text;
			if(string.IsNullOrEmpty(text))
				return null;
			try {
				return System.ComponentModel.TypeDescriptor.GetConverter(type).ConvertFromString(text);
			} catch(Exception) {
				return EditValue;
			}
		}
		public override string EditorTypeName { get { return "TextEdit"; } }
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItemTextEdit();
		}
		public override string Text {
			get { return textBox.Text; }
			set { EditValue = value; UpdateDisplayText(); }
		}
		protected override void UpdateDisplayText() {
			updating = true;
			try {
				textBox.Text = DisplayText;
			} finally {
				updating = false;
			}
		}
	}
}
