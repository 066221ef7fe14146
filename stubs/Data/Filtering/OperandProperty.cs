/*
 * Stand-in for the data layer's reference to a data field in a criteria expression.
 */
namespace DevExpress.Data.Filtering {
	public partial class OperandProperty : CriteriaOperator {
		public OperandProperty(string propertyName) {
			PropertyName = propertyName;
		}
		public string PropertyName { get; }
		public override string ToString() {
			return "[" + PropertyName + "]";
		}
	}
}
