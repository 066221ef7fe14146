/*
 * Stand-in for the data layer's source of the connection strings a data source wizard offers.
 */
namespace DevExpress.DataAccess.Native {
	public interface IConnectionStringsProvider {
	}
}
