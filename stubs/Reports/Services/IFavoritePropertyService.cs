/*
 * Stand-in for the reporting engine's service that gives the property grid the favorite
 * properties of a component, and forgets what it has read when the saved favorites change.
 */
namespace DevExpress.XtraReports.Services {
	public interface IFavoritePropertyService {
		string[] GetProperties(object component);
		void Reset();
	}
}
