/*
 * Stand-in for the editors' button editor: a text editor with buttons that raise ButtonClick.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class ButtonEdit : TextEdit {
		public event ButtonPressedEventHandler ButtonClick;
		public ButtonEdit() {
			var button = new Button { Dock = DockStyle.Right, Width = 22 };
			button.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, "...", button.Font, button.ClientRectangle, button.ForeColor);
			button.Click += (s, e) => PerformClick(Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton());
			Controls.Add(button);
		}
		public override string EditorTypeName { get { return "ButtonEdit"; } }
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItemButtonEdit();
		}
		public void PerformClick(EditorButton button) {
			OnPressButton(new EditorButtonObjectInfoArgs(button));
		}
		protected virtual void OnPressButton(EditorButtonObjectInfoArgs buttonInfo) {
			ButtonClick?.Invoke(this, new ButtonPressedEventArgs(buttonInfo.Button));
			Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(buttonInfo.Button));
		}
	}
}
