/*
 * Stand-in for the data layer's data-bound object that also tells the data source and member it
 * actually uses.
 */
namespace DevExpress.Data {
	public interface IDataContainerBase2 : IDataContainerBase {
		object GetEffectiveDataSource();
		string GetEffectiveDataMember();
	}
}
