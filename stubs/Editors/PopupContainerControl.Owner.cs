/*
 * Stand-in for the editors' popup container: the editor that shows it.
 */
namespace DevExpress.XtraEditors {
	public partial class PopupContainerControl {
		public PopupContainerEdit OwnerEdit { get; internal set; }
	}
}
