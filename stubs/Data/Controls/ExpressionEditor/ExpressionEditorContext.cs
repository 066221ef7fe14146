/*
 * Stand-in for the expression editor's context: the categories, functions and items it offers
 * and the validator of expressions.
 */
using System.Collections.Generic;

namespace DevExpress.Data.Controls.ExpressionEditor {
	public partial class ExpressionEditorContext {
		public ExpressionEditorContext(ICriteriaOperatorValidatorProvider validator, IExpressionEditorColorProvider colorProvider) {
			Validator = validator;
			ColorProvider = colorProvider;
		}
		public ICriteriaOperatorValidatorProvider Validator { get; private set; }
		public IExpressionEditorColorProvider ColorProvider { get; private set; }
		public List<FunctionInfo> Functions { get; } = new List<FunctionInfo>();
		public List<ItemInfoBase> Items { get; } = new List<ItemInfoBase>();
		public List<string> Categories { get; } = new List<string>();
	}
}
