/*
 * Stand-in for the editors' view info of popup container editors.
 */
namespace DevExpress.XtraEditors.ViewInfo {
	public partial class PopupContainerEditViewInfo {
	}
}
