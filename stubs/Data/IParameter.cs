/*
 * Stand-in for the data layer's named parameter that a query or filter takes.
 */
namespace DevExpress.Data {
	public interface IParameter {
		string Name { get; }
	}
}
