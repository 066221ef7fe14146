/*
 * Stand-in for the editors' search box settings: the control whose rows the search filters.
 */
namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemSearchControl : RepositoryItemButtonEdit {
		public object Client { get; set; }
	}
}
