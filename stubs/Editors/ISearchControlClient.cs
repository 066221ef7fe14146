/*
 * Stand-in for the editors' contract of a control a search box filters.
 */
namespace DevExpress.XtraEditors {
	public partial interface ISearchControlClient {
		void ApplyFindFilter(string filter);
	}
}
