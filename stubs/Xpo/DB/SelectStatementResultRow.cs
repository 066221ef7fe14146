/*
 * Stand-in for the data access library's row of a query result.
 */
namespace DevExpress.Xpo.DB {
	public partial class SelectStatementResultRow {
	}
}
