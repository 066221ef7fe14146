/*
 * Stand-in for the editors' view info of popup container editors: a view info of its settings.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo {
	public partial class PopupContainerEditViewInfo : BaseEditViewInfo {
		public PopupContainerEditViewInfo(RepositoryItem item) : base(item) {
		}
	}
}
