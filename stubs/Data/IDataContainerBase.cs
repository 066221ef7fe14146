/*
 * Stand-in for the data layer's contract of an object bound to a data source and member.
 */
namespace DevExpress.Data {
	public interface IDataContainerBase {
		object DataSource { get; set; }
		string DataMember { get; set; }
	}
}
