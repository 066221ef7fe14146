/*
 * Specializes the expression editor control for reports. The documentation panel comes from a
 * supplied factory, the report-specific controller is used, and the current text, caret and
 * autocomplete popup are exposed to the documentation panel's controller.
 */
using System;
using System.Windows.Forms;
using DevExpress.DataAccess.UI.ExpressionEditor;
using System.Drawing.Design;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	[DXToolboxItem(false)]
	public class ReportsExpressionEditorControl : ExpressionEditorControl, IReportsExpressionEditorControlView {
		readonly Func<ExpressionDocumentationControl> expressionDocumentationControlFactory;
		public ReportsExpressionEditorControl(Func<ExpressionDocumentationControl> expressionDocumentationControlFactory) {
			this.expressionDocumentationControlFactory = expressionDocumentationControlFactory;
		}
		protected override void OnCreateControl() {
			base.OnCreateControl();
			// Both split panels resize freely and neither can be collapsed, so the documentation
			// panel stays visible.
			SplitContainer.FixedPanel = XtraEditors.SplitFixedPanel.None;
			SplitContainer.CollapsePanel = XtraEditors.SplitCollapsePanel.None;
		}
		protected override ExpressionDocumentationControl CreateDocumentationControl() {
			// The factory is called whenever the base control asks for a panel, so it must return
			// a new control each time.
			return expressionDocumentationControlFactory();
		}
		ExpressionEditorInfo IReportsExpressionEditorControlView.GetExpressionEditorInfo() {
			// Returns a snapshot of the text and caret position that the controller uses to place
			// an inserted field name.
			return new ExpressionEditorInfo(RichEdit.Text, RichEdit.CaretPosition);
		}
		protected override ExpressionEditorController CreateController() {
			return new ReportExpressionEditorController(RichEdit, AutoComplete, DocumentationControl, ToolTipController, Context);
		}
		public void ShowAutoCompletePopup() {
			Controller.ShowIntelliSenseWindow();
		}
	}
}
