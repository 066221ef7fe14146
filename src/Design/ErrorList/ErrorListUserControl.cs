/*
 * The script error list: a grid of compiler errors (description, line, column, file) and the error
 * the user has chosen in it. Light view draws the grid without a border.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraReports.Design.ErrorList {
	[ToolboxItem(false)]
	public class ErrorListUserControl : UserControl {
		readonly GridControl gridControl;
		readonly GridView gridView;
		readonly BindingList<CompilerError> errors = new BindingList<CompilerError>();
		public ErrorListUserControl() {
			gridControl = new GridControl() { Dock = DockStyle.Fill };
			gridView = new GridView(gridControl);
			gridView.AddColumn(nameof(CompilerError.ErrorText), "Description");
			gridView.AddColumn(nameof(CompilerError.Line), "Line");
			gridView.AddColumn(nameof(CompilerError.Column), "Column");
			gridView.AddColumn(nameof(CompilerError.FileName), "File");
			gridControl.DataSource = errors;
			Controls.Add(gridControl);
		}
		protected CompilerError GetSelectedError() {
			return gridView.GetFocusedRow() as CompilerError;
		}
		public void UpdateLightView(bool lightViewEnabled) {
			gridControl.BorderStyle = lightViewEnabled ? BorderStyle.None : BorderStyle.FixedSingle;
		}
	}
}
