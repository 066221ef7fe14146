/*
 * Stand-in for a popup container editor's settings: the popup's least size, and the copy of the
 * popup settings and the Closed handlers to an in-place editor.
 */
using System.Drawing;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemPopupContainerEdit {
		public Size PopupFormMinSize { get; set; }
		public bool UsePopupControlMinSize { get; set; }
		public override void Assign(RepositoryItem item) {
			base.Assign(item);
			RepositoryItemPopupContainerEdit source = item as RepositoryItemPopupContainerEdit;
			if(source == null)
				return;
			PopupControl = source.PopupControl;
			ShowPopupCloseButton = source.ShowPopupCloseButton;
			PopupFormMinSize = source.PopupFormMinSize;
			Closed += source.Closed;
		}
	}
}
