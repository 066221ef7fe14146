/*
 * Drives two report designer dialogs from start to finish inside an OpenDesigner: the pivot grid
 * designer, opened from a smart-tag verb, and the binding map, opened from the report's context
 * menu. Each test sets up a dialog handler before the action that shows the form. The handler does
 * its clicks and checks, then the test asserts on the report objects after the form closes. Each
 * test then runs Undo through the designer, and the first also runs Redo, to check that the
 * dialog's edits can be reverted.
 */
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.BindingMapper;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.Frames;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class PivotAndBindingMapTests {
		[Fact]
		public void ThePivotGridsSmartTagVerbOpensItsDesignerThatListsTheTableFieldsAddsAFieldAndSetsAPrintOptionThatUndoReverts() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The three columns give the field list a known order (Product, Region, Amount),
				// so index 2 below selects Amount.
				DataTable table = new DataTable("Sales");
				table.Columns.Add("Product");
				table.Columns.Add("Region");
				table.Columns.Add("Amount", typeof(decimal));
				XRPivotGrid pivotGrid = new XRPivotGrid() { Name = "pivotGrid", DataSource = table };
				DesignerInput.Add(designer, designer.Label.Parent, pivotGrid);
				string[] listed = null;
				DesignerInput.AnswerDialog(f => f is PivotGridDesignerForm, f => {
					PivotGridDesignerForm form = (PivotGridDesignerForm)f;
					// Captures the displayed text of every field list entry, in list order, for
					// the assertion that runs after the form closes.
					listed = form.Fields.FieldList.Items.Cast<object>().Select(x => form.Fields.FieldList.GetItemText(x)).ToArray();
					form.Fields.FieldList.SelectedIndex = 2;
					form.AddButton.PerformClick();
					// Switches to the second page, and DoEvents lets pending messages run before
					// the print option list is used.
					form.Pages.SelectedIndex = 1;
					Application.DoEvents();
					form.Printing.OptionList.SetItemChecked(form.Printing.OptionList.Items.IndexOf("OptionsPrint.PrintColumnHeaders"), true);
					form.Close();
				});
				// Opens the smart tag popup and clicks its "Run Designer..." item, which shows the
				// form handled above.
				SmartTagTests.ClickSmartTag(designer, pivotGrid).Popup.Items.Cast<ToolStripItem>().Single(x => x.Text == "Run Designer...").PerformClick();
				Assert.Equal(new[] { "Product", "Region", "Amount" }, listed);
				Assert.Equal("Amount", pivotGrid.Fields.Single().FieldName);
				// The added field must be a component of the designer's container under its own
				// site name.
				Assert.Same(pivotGrid.Fields[0], designer.Host.Container.Components[pivotGrid.Fields[0].Site.Name]);
				Assert.True(pivotGrid.OptionsPrint.PrintColumnHeaders);
				// A single Undo reverts only the print option; the added field stays until the two
				// Undo calls at the end.
				DesignerInput.Invoke(designer, StandardCommands.Undo);
				Assert.False(pivotGrid.OptionsPrint.PrintColumnHeaders);
				// Opening the designer again and closing it with OK, without changes, must keep
				// the redo history: the following Redo still restores PrintColumnHeaders.
				DesignerInput.AnswerDialog(f => f is PivotGridDesignerForm, f => f.DialogResult = DialogResult.OK);
				DesignerInput.Invoke(designer, VerbCommands.PivotGridDesigner);
				DesignerInput.Invoke(designer, StandardCommands.Redo);
				Assert.True(pivotGrid.OptionsPrint.PrintColumnHeaders);
				// The first Undo reverts the print option again and the second removes the added
				// field, leaving no fields.
				DesignerInput.Invoke(designer, StandardCommands.Undo);
				DesignerInput.Invoke(designer, StandardCommands.Undo);
				Assert.Empty(pivotGrid.Fields);
			}
		}
		[Fact]
		public void TheReportsEditBindingsVerbOpensTheBindingMapWhoseCellOpensOnF4AndOnItsButtonAndClosesOnAFieldClickThatRebindsOnlyThatLabelAndUndoRevertsIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DataSet dataSet = new DataSet("Shop");
				DataTable products = dataSet.Tables.Add("Products");
				products.Columns.Add("Name");
				products.Columns.Add("Price", typeof(decimal));
				products.Columns.Add("Category");
				designer.Report.DataSource = dataSet;
				// The label starts bound to Products.Name, and a second label is bound to
				// Products.Price, so the test can show that only the edited row changes.
				designer.Label.DataBindings.Add(new XRBinding("Text", dataSet, "Products.Name"));
				XRLabel price = new XRLabel() { Name = "price" };
				XRBinding priceBinding = new XRBinding("Text", dataSet, "Products.Price");
				price.DataBindings.Add(priceBinding);
				DesignerInput.Add(designer, designer.Label.Parent, price);
				DesignerInput.AnswerDialog(f => f is BindingMapForm, f => {
					DevExpress.XtraTreeList.TreeList tree = ((BindingMapForm)f).TreeList;
					// Selects the first child of the "label" node, which is the label's first
					// binding row, so that its cell editor appears among the tree's controls.
					tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(node => node.Text == "label").Nodes[0];
					PopupContainerEdit edit = tree.Controls.OfType<PopupContainerEdit>().Single();
					TextBox text = edit.Controls.OfType<TextBox>().Single();
					// A raw keyboard message for F4, passed through PreProcessMessage of the
					// editor's inner text box, must open the popup.
					Message f4 = Message.Create(text.Handle, 0x100, (System.IntPtr)Keys.F4, System.IntPtr.Zero);
					text.PreProcessMessage(ref f4);
					Assert.True(edit.IsPopupOpen);
					edit.ClosePopup();
					// The editor's button is the second way to open the popup.
					edit.Controls.OfType<Button>().Single().PerformClick();
					TreeView picker = (TreeView)edit.Properties.PopupControl.Controls.Find("treeView", true).Single();
					// The picker tree must be larger than 150 pixels in both directions.
					Assert.True(picker.Width > 150 && picker.Height > 150);
					TreeNode category = picker.Nodes.Find("Products.Category", true).Single();
					// A simulated left click on the Category node must close the popup by itself
					// and rebind the selected row.
					DesignerInput.Send(picker, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(category, MouseButtons.Left, 1, category.Bounds.X + 4, category.Bounds.Y + 4));
					Assert.False(edit.IsPopupOpen);
					Assert.Equal("Text: Products.Category", tree.SelectedNode.Text);
					edit.Controls.OfType<Button>().Single().PerformClick();
					// Only moving the picker's selection to Products.Name and then closing the
					// popup must not commit, so the row stays at Category.
					picker.SelectedNode = picker.Nodes.Find("Products.Name", true).Single();
					edit.ClosePopup();
					Assert.Equal("Text: Products.Category", tree.SelectedNode.Text);
					f.DialogResult = DialogResult.OK;
				});
				// Selects the report so that the selection context menu offers "Edit Bindings...".
				DesignerInput.Select(designer, designer.Report);
				ReportMenuCommandService menuService = (ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>();
				menuService.ShowContextMenu(MenuCommands.SelectionMenu, 0, 40);
				menuService.ContextMenu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Edit Bindings...").PerformClick();
				menuService.ContextMenu.Close();
				Assert.Equal("Products.Category", designer.Label.DataBindings["Text"].DataMember);
				// The price label keeps the same binding object with its original member.
				Assert.Same(priceBinding, price.DataBindings.Single());
				Assert.Equal("Products.Price", priceBinding.DataMember);
				// A single Undo reverts the whole dialog edit, restoring Products.Name.
				DesignerInput.Invoke(designer, StandardCommands.Undo);
				Assert.Equal("Products.Name", designer.Label.DataBindings.Single().DataMember);
			}
		}
	}
}
