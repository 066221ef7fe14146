/*
 * Stand-in for a popup container editor's settings: the control shown in its popup; an editor it
 * creates uses these settings and their events.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit {
		public override string EditorTypeName { get { return "PopupContainerEdit"; } }
		public PopupContainerControl PopupControl { get; set; }
		public bool ShowPopupCloseButton { get; set; } = true;
		public override BaseEdit CreateEditor() {
			PopupContainerEdit edit = new PopupContainerEdit();
			edit.UseProperties(this);
			return edit;
		}
	}
}
