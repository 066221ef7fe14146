/*
 * Stand-in for the expression editor's control: the expression text above the documentation pane,
 * with a completion list, joined by the controller it creates.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;

namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public partial class ExpressionEditorControl : XtraUserControl {
		readonly SplitContainerControl splitContainer = new SplitContainerControl { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
		readonly RichEditControl richEdit = new RichEditControl { Dock = DockStyle.Fill };
		readonly ListBox autoComplete = new ListBox { Dock = DockStyle.Bottom, Visible = false };
		readonly ToolTipController toolTipController = new ToolTipController();
		public ExpressionEditorControl() {
			splitContainer.Panel1.Controls.Add(richEdit);
			splitContainer.Panel1.Controls.Add(autoComplete);
			Controls.Add(splitContainer);
			SplitContainer.FixedPanel = SplitFixedPanel.Panel1;
		}
		protected SplitContainerControl SplitContainer { get { return splitContainer; } }
		protected RichEditControl RichEdit { get { return richEdit; } }
		protected ListBox AutoComplete { get { return autoComplete; } }
		protected ToolTipController ToolTipController { get { return toolTipController; } }
		protected ExpressionDocumentationControl DocumentationControl { get; private set; }
		protected ExpressionEditorContext Context { get; private set; }
		protected ExpressionEditorController Controller { get; private set; }
		internal ICriteriaOperatorValidatorProvider ContextValidator { get { return Context?.Validator; } }
		internal string ValidateExpression(string expression) {
			return ContextValidator?.GetCriteriaOperatorValidator(Context)?.Validate(expression);
		}
		public string Expression {
			get { return richEdit.Text; }
			set { richEdit.Text = value ?? string.Empty; }
		}
		public void Initialize(ExpressionEditorContext context) {
			Context = context;
			DocumentationControl = CreateDocumentationControl();
			if(DocumentationControl != null) {
				DocumentationControl.Dock = DockStyle.Fill;
				splitContainer.Panel2.Controls.Add(DocumentationControl);
				if(context != null) {
					DocumentationControl.ContextCategories.AddRange(context.Categories);
					DocumentationControl.Initialize(context.Functions, context.Items.ToLookup(x => x.Category));
				}
			}
			Controller = CreateController();
		}
		/// <summary>
		/// This stub returns null, so unless a subclass overrides it, Initialize puts nothing in
		/// the lower pane and the controller gets no documentation control; the library's editor
		/// shows its documentation of functions and fields in that pane.
		/// </summary>
		protected virtual ExpressionDocumentationControl CreateDocumentationControl() {
			return null;
		}
		protected virtual ExpressionEditorController CreateController() {
			return new ExpressionEditorController(RichEdit, AutoComplete, DocumentationControl, ToolTipController, Context);
		}
	}
}
