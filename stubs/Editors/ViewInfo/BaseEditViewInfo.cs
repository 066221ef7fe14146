/*
 * Stand-in for the editors' view info of an editor: its settings, the editor showing them and
 * whether the error icon shows.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo {
	public partial class BaseEditViewInfo {
		public BaseEditViewInfo(RepositoryItem item) {
			Item = item;
		}
		public RepositoryItem Item { get; private set; }
		public BaseEdit OwnerEdit { get; set; }
		public virtual bool ShowErrorIcon { get; set; }
	}
}
