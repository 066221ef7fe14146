/*
 * Stand-in for the expression editor's controller: inserts picked elements at the caret and
 * lists the functions and items for completion.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;

namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public partial class ExpressionEditorController {
		readonly RichEditControl richEdit;
		readonly ListBox autoComplete;
		readonly ExpressionEditorContext context;
		public ExpressionEditorController(RichEditControl richEdit, ListBox autoComplete, ExpressionDocumentationControl documentationControl, ToolTipController toolTipController, ExpressionEditorContext context) {
			this.richEdit = richEdit;
			this.autoComplete = autoComplete;
			this.context = context;
			if(documentationControl != null)
				documentationControl.ElementSelected += (s, e) => InsertText(e.Text);
			autoComplete.DoubleClick += (s, e) => {
				if(autoComplete.SelectedItem is ItemInfoBase item)
					InsertText(item.InsertText);
				autoComplete.Visible = false;
			};
		}
		public void InsertText(string text) {
			richEdit.SelectedText = text;
		}
		public void ShowIntelliSenseWindow() {
			autoComplete.Items.Clear();
			if(context != null)
				autoComplete.Items.AddRange(context.Functions.Cast<ItemInfoBase>().Concat(context.Items).Select(x => (object)x).ToArray());
			autoComplete.DisplayMember = "Name";
			autoComplete.Visible = autoComplete.Items.Count > 0;
			autoComplete.BringToFront();
		}
	}
}
