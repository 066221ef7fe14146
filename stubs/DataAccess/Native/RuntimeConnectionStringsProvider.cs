/*
 * Stand-in for the data layer's connection strings provider that reads a running program's configuration.
 */
namespace DevExpress.DataAccess.Native {
	public partial class RuntimeConnectionStringsProvider : IConnectionStringsProvider {
	}
}
