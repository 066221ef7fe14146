/*
 * Stand-in for the data layer's default store of JSON connections.
 */
namespace DevExpress.DataAccess.UI.Wizard.Services {
	public partial class JsonConnectionStorageService : IJsonConnectionStorageService {
	}
}
