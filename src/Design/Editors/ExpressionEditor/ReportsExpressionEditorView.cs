using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Native.ExpressionEditor;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	[DXToolboxItem(false)]
	public class ReportsExpressionEditorView : ExpressionEditorView {
		readonly IWindowsFormsEditorService formsService;
		readonly IPropertyValueProvider propertyValueProvider;
		public ReportsExpressionEditorView(IWindowsFormsEditorService formsService, UserLookAndFeel lookAndFeel,
			ExpressionEditorControl expressionEditor, IPropertyValueProvider propertyValueProvider, ExpressionEditorSettings expressionEditorSettings)
			: base(lookAndFeel, expressionEditor) {
			Guard.ArgumentNotNull(formsService, "formsService");
			this.formsService = formsService;
			this.propertyValueProvider = propertyValueProvider;
			Text = expressionEditorSettings.Caption;
			StartPosition = FormStartPosition.CenterParent;
		}
		public override void Start() {
			// Blocks until the dialog closes.
			formsService.ShowDialog(this);
		}
		protected override bool ValidateExpression() {
			string expression = expressionEditor.Expression;
			// The display-name check runs first. When it fails, the base validation is never
			// reached.
			if(!CanConvertDisplayToRealNames(expression)) {
				string messageInvalidExpression = GetInvalidExpressionMessage();
				Warning(messageInvalidExpression);
				return false;
			}
			return base.ValidateExpression();
		}
		internal static string GetInvalidExpressionMessage() {
			string localizedInvalidExpressionMessage = XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.FormulaEditor_Invalid);
			// The localized format's placeholder is filled with an empty string, and trailing
			// whitespace is trimmed so the message has no dangling detail.
			return string.Format(localizedInvalidExpressionMessage, string.Empty).TrimEnd();
		}
		bool CanConvertDisplayToRealNames(string expression) {
			try {
				// The converted value is thrown away. Any exception counts as an unconvertible
				// expression.
				propertyValueProvider.GetRealPropertyValue(expression);
				return true;
			} catch { return false; }
		}
	}
}
