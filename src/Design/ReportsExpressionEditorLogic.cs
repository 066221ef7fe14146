/*
 * Base of the report expression editor logics: the expression editor form they serve offers the
 * report's parameters, and each logic tells the data source and member its expression is written
 * over.
 */
using DevExpress.XtraEditors.Design;

namespace DevExpress.XtraReports.Design {
	public abstract class ReportsExpressionEditorLogic : ExpressionEditorLogic {
		protected ReportsExpressionEditorLogic(IExpressionEditorWithParameters editor, object contextInstance)
			: base(editor, contextInstance) {
		}
		internal abstract object GetEffectiveDataSource();
		internal abstract string GetDataMember();
	}
}
