/*
 * Stand-in for the data layer's plain data context service.
 */
namespace DevExpress.Data.Browsing.Design {
	public partial class DataContextService : IDataContextService {
		public DataContext CreateDataContext(DataContextOptions options) {
			return new DataContext(options);
		}
	}
}
