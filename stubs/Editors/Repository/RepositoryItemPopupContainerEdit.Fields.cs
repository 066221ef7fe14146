/*
 * Stand-in for a popup container editor's settings: the Closed event raised by the editor when its
 * popup closes, and copying the popup control and that event's handlers from another item.
 */
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemPopupContainerEdit {
		public event ClosedEventHandler Closed;
		internal void RaiseClosed(object sender, PopupCloseMode closeMode) {
			Closed?.Invoke(sender, new ClosedEventArgs(closeMode));
		}
		public override void Assign(RepositoryItem item) {
			base.Assign(item);
			RepositoryItemPopupContainerEdit source = item as RepositoryItemPopupContainerEdit;
			if(source == null)
				return;
			PopupControl = source.PopupControl;
			Closed += source.Closed;
		}
	}
}
