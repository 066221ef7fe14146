/*
 * Stand-in for the editors' expression editor logic: the input categories and the starting text of
 * the expression editor form, and the check of an expression before the form accepts it (the
 * common syntax checks; a subclass adds its own by throwing).
 */
using System;
using DevExpress.Data.ExpressionEditor;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Design {
	public abstract partial class ExpressionEditorLogic {
		protected readonly IExpressionEditor editor;
		protected readonly object contextInstance;
		protected ExpressionEditorLogic(IExpressionEditor editor, object contextInstance) {
			this.editor = editor;
			this.contextInstance = contextInstance;
		}
		protected abstract object[] GetListOfInputTypesObjects();
		protected abstract string GetExpressionMemoEditText();
		protected virtual void ValidateExpressionEx(string expression) {
			string error = new ErrorsEvaluatorCriteriaValidator().Validate(expression);
			if(error != null)
				throw new ArgumentException(error);
		}
		public object[] GetInputTypes() {
			return GetListOfInputTypesObjects();
		}
		public string GetStartText() {
			return GetExpressionMemoEditText();
		}
		public string Validate(string expression) {
			try {
				ValidateExpressionEx(expression);
				return null;
			} catch(Exception e) {
				return e.Message;
			}
		}
	}
}
