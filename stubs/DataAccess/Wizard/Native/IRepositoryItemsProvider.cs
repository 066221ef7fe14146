/*
 * Stand-in for the data layer's source of the value editors a wizard shows for parameters.
 */
namespace DevExpress.DataAccess.Wizard.Native {
	public interface IRepositoryItemsProvider {
	}
}
