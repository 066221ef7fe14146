/*
 * Stand-in for the editors' expression editor form: its resource strings are readable texts built
 * from the resource ids.
 */
using System.Windows.Forms;
using DevExpress.Data.ExpressionEditor;

namespace DevExpress.XtraEditors.Design {
	public partial class ExpressionEditorFormEx : Form, IExpressionEditor {
		public ExpressionEditorFormEx(object contextInstance, object expressionEditorLogic) {
		}
		public string GetResourceString(string stringId) {
			if(string.IsNullOrEmpty(stringId))
				return stringId;
			return stringId.EndsWith(".Text") ? stringId.Substring(0, stringId.Length - ".Text".Length) : stringId;
		}
	}
}
