/*
 * Stand-in for the data layer's store of JSON connections.
 */
namespace DevExpress.DataAccess.UI.Wizard.Services {
	public interface IJsonConnectionStorageService {
	}
}
