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
			var button = new Button { Dock = DockStyle.Right, Width = 22, Text = "..." };
			button.Click += (s, e) => {
				if(Properties.Buttons.Count > 0)
					PerformClick(Properties.Buttons[0]);
			};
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
