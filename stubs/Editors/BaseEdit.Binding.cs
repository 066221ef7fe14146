/*
 * Stand-in for the editors' base editor: whether its value was changed by the user, and the
 * settings of the repository item it was created for.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class BaseEdit {
		public bool IsModified { get; set; }
		internal void UseProperties(RepositoryItem item) {
			properties = item;
		}
	}
}
