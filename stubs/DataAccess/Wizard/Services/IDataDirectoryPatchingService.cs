/*
 * Stand-in for the data layer's service that resolves the data directory in connection strings.
 */
namespace DevExpress.DataAccess.Wizard.Services {
	public interface IDataDirectoryPatchingService {
	}
}
