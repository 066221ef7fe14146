/*
 * Stand-in for the data layer's object bound to a data source and a member of it.
 */
namespace DevExpress.Data {
	public interface IDataContainerBase {
		object DataSource { get; set; }
		string DataMember { get; set; }
	}
}
