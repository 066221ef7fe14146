/*
 * Stand-in for the editors' button editor: a text editor with buttons that raise ButtonClick, and
 * the list that a drop-down editor's button drops down, raising Closed (Normal after a pick) when it
 * closes. A drop-down closed from code is sent an Escape, as Mono keeps the keyboard on it otherwise.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class ButtonEdit : TextEdit {
		ToolStripDropDown dropDown;
		public event ButtonPressedEventHandler ButtonClick;
		public event ClosedEventHandler Closed;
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
		protected void DropDownList(string[] texts, int selectedIndex, int rows, Action<int> pick) {
			if(dropDown != null)
				return;
			ListBox list = new ListBox() { IntegralHeight = false, Width = Width };
			list.Height = list.ItemHeight * Math.Min(texts.Length, rows) + 4;
			list.Items.AddRange(texts);
			list.SelectedIndex = selectedIndex;
			list.Click += (s, e) => {
				ToolStripDropDown closing = dropDown;
				pick(list.SelectedIndex);
				CloseDropDown(closing);
			};
			dropDown = new ToolStripDropDown();
			dropDown.Items.Add(new ToolStripControlHost(list));
			dropDown.Closed += (s, e) => {
				dropDown = null;
				Closed?.Invoke(this, new ClosedEventArgs(e.CloseReason == ToolStripDropDownCloseReason.CloseCalled ? PopupCloseMode.Normal : PopupCloseMode.Cancel));
			};
			dropDown.Show(this, 0, Height);
		}
		internal static void CloseDropDown(ToolStripDropDown dropDown) {
			dropDown.Close();
			Message escape = Message.Create(dropDown.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
			dropDown.PreProcessMessage(ref escape);
		}
	}
}
