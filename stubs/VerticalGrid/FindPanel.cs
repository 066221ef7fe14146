/*
 * Stand-in for the vertical grid library's find panel: a search box whose text filters the rows
 * by caption.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid {
	public partial class FindPanel : Panel {
		readonly TextBox textBox = new TextBox() { Dock = DockStyle.Fill };
		public FindPanel() {
			Height = textBox.PreferredHeight + 4;
			Dock = DockStyle.Top;
			Controls.Add(textBox);
			textBox.TextChanged += (s, e) => FindTextChanged?.Invoke(this, EventArgs.Empty);
		}
		public string FindText {
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}
		internal event EventHandler FindTextChanged;
	}
}
