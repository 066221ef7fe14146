/*
 * Stand-in for the data layer's calculated field contract.
 */
namespace DevExpress.Data {
	public interface ICalculatedField {
		string Name { get; }
		string Expression { get; }
	}
}
