/*
 * Stand-in for the editors' repository item: whether an editor using it takes focus.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItem {
		public bool AllowFocused { get; set; } = true;
	}
}
