/*
 * Stand-in for the editors library's date range editor settings.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemDateRangeEdit : RepositoryItem {
	}
}
