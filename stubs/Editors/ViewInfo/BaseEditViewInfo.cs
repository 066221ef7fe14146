/*
 * Stand-in for the editors' drawing info of an editor: the settings it draws.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo {
	public partial class BaseEditViewInfo {
		public BaseEditViewInfo(RepositoryItem item) {
			Item = item;
		}
		public RepositoryItem Item { get; }
	}
}
