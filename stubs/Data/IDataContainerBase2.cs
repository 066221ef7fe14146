/*
 * Stand-in for the data layer's contract of an object that can name the data source and member
 * in effect for it.
 */
namespace DevExpress.Data {
	public interface IDataContainerBase2 : IDataContainerBase {
		object GetEffectiveDataSource();
		string GetEffectiveDataMember();
	}
}
