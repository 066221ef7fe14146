/*
 * Stand-in for the editors' multi-line text editor: a multi-line text box whose scroll bars follow
 * its settings, raising HeightChanged when the height its text needs changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors {
	public partial class MemoEdit : TextEdit, IAutoHeightControl {
		int textHeight = -1;
		EventHandler heightChanged;
		MemoEditViewInfo viewInfo;
		public MemoEdit() {
			textBox.Multiline = true;
			textBox.WordWrap = true;
			textBox.ScrollBars = Properties.ScrollBars;
			Properties.ScrollBarsChanged += (s, e) => textBox.ScrollBars = Properties.ScrollBars;
			textBox.TextChanged += (s, e) => CheckHeight();
		}
		public override string EditorTypeName { get { return "MemoEdit"; } }
		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItemMemoEdit();
		}
		public MemoEditViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = new MemoEditViewInfo(this)); } }
		internal TextBox TextBox { get { return textBox; } }
		void CheckHeight() {
			int height = TextRenderer.MeasureText(textBox.Text.Length == 0 ? " " : textBox.Text, textBox.Font, new Size(Math.Max(1, textBox.ClientSize.Width), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl).Height;
			if(height == textHeight)
				return;
			textHeight = height;
			heightChanged?.Invoke(this, EventArgs.Empty);
		}
		event EventHandler IAutoHeightControl.HeightChanged {
			add { heightChanged += value; }
			remove { heightChanged -= value; }
		}
	}
}
