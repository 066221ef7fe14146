/*
 * Stand-in for the data layer's expression editor context: what an expression editor edits.
 */
namespace DevExpress.Data.Controls.ExpressionEditor {
	public partial class ExpressionEditorContext {
	}
}
