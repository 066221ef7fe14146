/*
 * Stand-in for the editors library's editor settings: an editor built on a copy of them, and the
 * copy of another item's settings.
 */
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItem {
		public virtual BaseEdit CreateEditor() {
			return new BaseEdit((RepositoryItem)MemberwiseClone());
		}
		public virtual void Assign(RepositoryItem item) {
		}
	}
}
