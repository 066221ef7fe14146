/*
 * Stand-in for the data layer's function call in a criteria expression: a custom function's first
 * operand is its name, the others are its arguments.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Data.Filtering {
	public partial class FunctionOperator : CriteriaOperator {
		public FunctionOperator(FunctionOperatorType operatorType, IEnumerable<CriteriaOperator> operands) {
			OperatorType = operatorType;
			Operands = new List<CriteriaOperator>(operands);
		}
		public FunctionOperatorType OperatorType { get; }
		public List<CriteriaOperator> Operands { get; }
		public override string ToString() {
			if(OperatorType != FunctionOperatorType.Custom || Operands.Count == 0)
				return OperatorType + "(" + string.Join(", ", Operands) + ")";
			return ((ConstantValue)Operands[0]).Value + "(" + string.Join(", ", Operands.Skip(1)) + ")";
		}
	}
}
