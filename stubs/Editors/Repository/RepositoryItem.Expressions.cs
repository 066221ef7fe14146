/*
 * Stand-in for the editors' repository item: its auto-height flag, the view info of an editor
 * using it, and a batch of changes.
 */
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItem {
		public bool AutoHeight { get; set; } = true;
		public virtual BaseEditViewInfo CreateViewInfo() {
			return new BaseEditViewInfo(this);
		}
		public void BeginInit() {
		}
		public void EndInit() {
		}
	}
}
