/*
 * The pivot grid designer: pages for the pivot grid's fields, its printing options and its print
 * appearances. Add makes a pivot field of the data field selected in the list, as the add-field
 * command does, in one undoable change of the fields; an option checked on the printing page is
 * set on the pivot grid.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Frames {
	public class PivotGridDesignerForm : Form {
		public PivotGridDesignerForm(XRPivotGrid pivotGrid, IDesignerHost designerHost) {
			Text = "Pivot Grid Designer";
			Size = new Size(600, 450);
			StartPosition = FormStartPosition.CenterParent;
			Fields = new PivotGridFieldDesigner() { PivotGrid = pivotGrid, Dock = DockStyle.Fill };
			Printing = new XRPivotGridPrinting() { PivotGrid = pivotGrid, Dock = DockStyle.Fill };
			AddButton = new Button() { Text = "Add", Dock = DockStyle.Bottom };
			AddButton.Click += (sender, e) => {
				string fieldName = Fields.GetSelectedFieldName();
				if(fieldName == null)
					return;
				new TransactionHelper(designerHost).PerformInTransaction("Change Fields", changeService => {
					XRControlDesignerBase.RaiseComponentChanging(changeService, pivotGrid, "Fields");
					PivotGridCommandExecutor.AddField(designerHost, pivotGrid, PivotArea.RowArea, fieldName);
					XRControlDesignerBase.RaiseComponentChanged(changeService, pivotGrid, "Fields", null, null);
				});
			};
			Pages = new TabControl() { Dock = DockStyle.Fill };
			Pages.TabPages.Add(CreatePage("Fields", Fields, AddButton));
			Pages.TabPages.Add(CreatePage("Printing", Printing));
			Pages.TabPages.Add(CreatePage("Appearances", new PivotGridPrintAppearancesDesigner() { Dock = DockStyle.Fill }));
			Button close = new Button() { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(Pages);
			Controls.Add(close);
			CancelButton = close;
			Load += (sender, e) => Fields.Retrieve();
		}
		public TabControl Pages { get; }
		public PivotGridFieldDesigner Fields { get; }
		public Button AddButton { get; }
		public XRPivotGridPrinting Printing { get; }
		static TabPage CreatePage(string text, params Control[] controls) {
			TabPage page = new TabPage(text);
			page.Controls.AddRange(controls);
			return page;
		}
	}
}
