/*
 * Stand-in for a popup container editor's settings: how its popup looks and closes, and the
 * Closed event raised for an editor using them when its popup closes.
 */
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemPopupContainerEdit {
		public bool CloseOnLostFocus { get; set; } = true;
		public bool CloseOnOuterMouseClick { get; set; } = true;
		public bool PopupSizeable { get; set; } = true;
		public bool ShowPopupShadow { get; set; } = true;
		public event ClosedEventHandler Closed;
		internal void RaiseClosed(object sender, ClosedEventArgs e) {
			Closed?.Invoke(sender, e);
		}
	}
}
