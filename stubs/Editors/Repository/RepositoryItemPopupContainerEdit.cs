/*
 * Stand-in for a popup container editor's settings: the control shown in its popup.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit {
		public override string EditorTypeName { get { return "PopupContainerEdit"; } }
		public PopupContainerControl PopupControl { get; set; }
		public bool ShowPopupCloseButton { get; set; } = true;
		public override BaseEdit CreateEditor() {
			return new PopupContainerEdit();
		}
	}
}
