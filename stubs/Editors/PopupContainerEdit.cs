/*
 * Stand-in for the editors' popup container editor: a button editor whose button, F4 or Alt+Down
 * drops down the popup control set in its settings, at that control's size, after QueryPopUp lets it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class PopupContainerEdit : ButtonEdit {
		ToolStripDropDown dropDown;
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if(keyData != Keys.F4 && keyData != (Keys.Alt | Keys.Down))
				return base.ProcessCmdKey(ref msg, keyData);
			ShowPopup();
			return true;
		}
		public override string EditorTypeName { get { return "PopupContainerEdit"; } }
		public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItemPopupContainerEdit();
		}
		public bool IsPopupOpen { get { return dropDown != null; } }
		public void ShowPopup() {
			if(IsPopupOpen || !Properties.RaiseQueryPopUp(this) || Properties.PopupControl == null)
				return;
			Properties.PopupControl.OwnerEdit = this;
			dropDown = new ToolStripDropDown();
			ToolStripControlHost host = new ToolStripControlHost(Properties.PopupControl) { AutoSize = false, Size = Properties.PopupControl.Size };
			dropDown.Items.Add(host);
			dropDown.Closed += (s, e) => {
				System.GC.SuppressFinalize(host);
				dropDown = null;
				// This stub reports Normal for every close, whatever ended the popup; the
				// library's Closed event gives the real close mode, such as Cancel.
				OnPopupClosed(PopupCloseMode.Normal);
			};
			dropDown.Show(this, 0, Height);
		}
		public void ClosePopup() {
			if(dropDown != null)
				CloseDropDown(dropDown);
		}
		protected override void OnPressButton(EditorButtonObjectInfoArgs buttonInfo) {
			ShowPopup();
			base.OnPressButton(buttonInfo);
		}
		protected virtual void OnPopupClosed(PopupCloseMode closeMode) {
			Properties.RaiseClosed(this, new DevExpress.XtraEditors.Controls.ClosedEventArgs(closeMode));
		}
	}
}
