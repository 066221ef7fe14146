/*
 * Stand-in for the data layer's service that creates data contexts.
 */
namespace DevExpress.Data.Browsing.Design {
	public interface IDataContextService {
		DataContext CreateDataContext(DataContextOptions options);
	}
}
