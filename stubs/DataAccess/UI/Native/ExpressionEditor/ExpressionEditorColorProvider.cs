/*
 * Stand-in for the expression editor's colors: one color for each kind of expression part.
 */
using System.Drawing;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.DataAccess.UI.Native.ExpressionEditor {
	public partial class ExpressionEditorColorProvider : IExpressionEditorColorProvider {
		public Color GetColor(string partKind) {
			switch(partKind) {
				case "Function": return Color.Blue;
				case "Field": return Color.DarkGreen;
				case "Constant": return Color.DarkRed;
				case "Parameter": return Color.Purple;
			}
			return SystemColors.WindowText;
		}
	}
}
