/*
 * Stand-in for the UI-control suite's base of its value editors: a control whose settings are
 * kept in a repository item.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class BaseEdit : BaseControl {
		readonly RepositoryItem properties;
		public BaseEdit(RepositoryItem properties) {
			this.properties = properties;
		}
		public RepositoryItem Properties { get { return properties; } }
	}
}
