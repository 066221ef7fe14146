/*
 * Data connection kinds with fixed values 0 to 3, so stored numbers keep their meaning.
 */
namespace DevExpress.XtraReports.Native
{
	public enum ConnectionType { Sql = 0, OleDB = 1, ODBC = 2, Oracle = 3 };
}
