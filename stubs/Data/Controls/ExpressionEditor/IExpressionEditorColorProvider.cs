/*
 * Stand-in for the expression editor's colors of expression parts.
 */
using System.Drawing;

namespace DevExpress.Data.Controls.ExpressionEditor {
	public interface IExpressionEditorColorProvider {
		Color GetColor(string partKind);
	}
}
