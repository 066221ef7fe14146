/*
 * Stand-in for the editors library's date editor settings.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemDateEdit : RepositoryItem {
	}
}
