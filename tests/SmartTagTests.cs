/*
 * Drives smart-tag popups on the design surface with simulated mouse and menu input and checks the
 * property values, messages and undo steps they leave. ClickSmartTag selects a control, moves and
 * clicks the mouse on its smart-tag button and returns the open item. OpenItem, Type and Pick
 * build on it to open a named entry and then enter text or click a value. AnswerDropDown is armed
 * before the click that opens an editor drop-down and acts on that drop-down from a timer once it
 * is visible.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class SmartTagTests {
		// Selects the control and clicks its smart-tag button; the popup opens.
		internal static SmartTagSelectionItem ClickSmartTag(OpenDesigner designer, XRControl control) {
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { control });
			IBandViewInfoService service = ViewService(designer);
			// The mouse move comes before the smart-tag item is read. The button is then hit with
			// a left down and up at the centre of its bounds.
			Mouse(service.View, "OnMouseMove", MouseButtons.None, PointF.Empty);
			SmartTagSelectionItem item = SmartTagItem(service.View);
			PointF center = new PointF(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2);
			Mouse(service.View, "OnMouseDown", MouseButtons.Left, center);
			Mouse(service.View, "OnMouseUp", MouseButtons.Left, center);
			Assert.True(item.Popup.Visible);
			return item;
		}
		static ToolStripMenuItem OpenItem(SmartTagSelectionItem item, string name) {
			// The entry is matched by a caption that starts with name and a colon, and Single
			// throws on zero or several matches. DoEvents processes pending window messages after
			// ShowDropDown, before the caller reads the drop-down items.
			ToolStripMenuItem menuItem = item.Popup.Items.OfType<ToolStripMenuItem>().Single(x => x.Text.StartsWith(name + ":"));
			menuItem.ShowDropDown();
			Application.DoEvents();
			return menuItem;
		}
		static void Type(OpenDesigner designer, XRControl control, string name, string text) {
			ToolStripTextBox box = OpenItem(ClickSmartTag(designer, control), name).DropDownItems.OfType<ToolStripTextBox>().Single();
			box.Text = text;
			box.Select();
			// The text is committed by passing a message carrying Keys.Enter through
			// PreProcessMessage on the box's inner TextBox.
			Message enter = Message.Create(box.TextBox.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
			box.TextBox.PreProcessMessage(ref enter);
		}
		static void Pick(OpenDesigner designer, XRControl control, string name, string value) {
			// The value is matched on exact item text, and DoEvents afterwards processes the
			// messages raised by the click.
			OpenItem(ClickSmartTag(designer, control), name).DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == value).PerformClick();
			Application.DoEvents();
		}

		[Fact]
		public void ALabelsSmartTagSetsItsTextFormatAndGrowthRefusesABadFormatWithAMessageAndItsRunningDropDownMakesARunningSummary() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRLabel label = designer.Label;
				Type(designer, label, "Text", "Total");
				Type(designer, label, ReportStringId.Designer_Action_TextExpression.GetString(), "[Price]");
				bool shown = false;
				// The malformed format "{0:" raises a message box, which this answer closes, and
				// TextFormatString stays empty.
				AnswerDialog(f => f.GetType().Name.Contains("MessageBox"), f => { shown = true; f.Close(); });
				Type(designer, label, ReportStringId.UD_SetFormatString.GetString(), "{0:");
				Assert.True(shown);
				Assert.Equal("", label.TextFormatString);
				Type(designer, label, ReportStringId.UD_SetFormatString.GetString(), "{0:c}");
				Pick(designer, label, "CanGrow", "True");
				Assert.Equal("Total", label.Text);
				Assert.Equal("{0:c}", label.TextFormatString);
				Assert.True(label.CanGrow);
				SmartTagSelectionItem item = ClickSmartTag(designer, label);
				// Choosing Group in the list box sets a running summary. The label's expression
				// then becomes sumSum([Price]) around the earlier [Price].
				AnswerDropDown(item, control => ((ListBox)control).SelectedItem = "Group");
				OpenItem(item, "Summary").DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == "\u25BC").PerformClick();
				Assert.Equal(SummaryRunning.Group, label.Summary.Running);
				Assert.Equal("sumSum([Price])", label.ExpressionBindings["BeforePrint", "Text"].Expression);
				// A single Undo reverts both the running mode and the expression, and Redo brings
				// both back.
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(SummaryRunning.None, label.Summary.Running);
				Assert.Equal("[Price]", label.ExpressionBindings["BeforePrint", "Text"].Expression);
				designer.Panel.ExecCommand(ReportCommand.Redo);
				Assert.Equal(SummaryRunning.Group, label.Summary.Running);
				Assert.Equal("sumSum([Price])", label.ExpressionBindings["BeforePrint", "Text"].Expression);
			}
		}
		[Fact]
		public void ACrossTabsSmartTagPicksItsDataSourceAndRowTotalsAndACellsSetsItsFieldOrClosesUnchangedOnEscapeOrAClickOutside() {
			using(OpenDesigner designer = new OpenDesigner())
			using(System.Data.DataSet dataSet = new System.Data.DataSet()) {
				dataSet.Tables.Add("Orders").Columns.AddRange(new[] { new System.Data.DataColumn("Category"), new System.Data.DataColumn("Product") });
				// The data set is registered in the host container under dataSet1, the name the
				// data source picker later shows. With the detail band selected, ToolPicked adds a
				// cross tab, which is then looked up from the container.
				designer.Host.Container.Add(dataSet, "dataSet1");
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label.Band });
				((ReportDesignerBase)designer.Host.GetDesigner(designer.Report)).ToolPicked(new System.Drawing.Design.ToolboxItem(typeof(XRCrossTab)));
				XRCrossTab crossTab = designer.Host.Container.Components.OfType<XRCrossTab>().Single();
				XRCrossTabCell cell = crossTab.Cells.First(x => x.Kind == CellKind.RowField);
				Type(designer, cell, "FieldName", "Category");
				Assert.Equal("Category", crossTab.RowFields.Single().FieldName);
				Pick(designer, crossTab, "RowTotalsPosition", "BeforeData");
				SmartTagSelectionItem item = ClickSmartTag(designer, crossTab);
				AnswerDropDown(item, control => {
					TreeView tree = ((DevExpress.Design.TypePickEditor.TypePickerPanel)control).Picker;
					// The picker lists data sources one level below its root nodes, so the second
					// level is flattened before matching on the text.
					tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(node => node.Nodes.Cast<TreeNode>()).Single(node => node.Text == "dataSet1");
				});
				OpenItem(item, "DataSource").DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == "\u25BC").PerformClick();
				Assert.Equal(TotalsPosition.BeforeData, crossTab.LayoutOptions.RowTotalsPosition);
				Assert.Same(dataSet, crossTab.DataSource);
				// Each closer dismisses the field drop-down without a choice, one by Escape on the
				// editor control and one by a left click on the design panel. In both cases the
				// row field stays Category.
				foreach(Action<Control> close in new Action<Control>[] { control => DesignerInput.Filter(control, 0x100, Keys.Escape), control => DesignerInput.Filter(designer.Panel, 0x201, Keys.LButton) }) {
					item = ClickSmartTag(designer, cell);
					AnswerDropDown(item, close);
					OpenItem(item, "FieldName").DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == "\u25BC").PerformClick();
					Assert.Equal("Category", crossTab.RowFields.Single().FieldName);
				}
				item = ClickSmartTag(designer, cell);
				AnswerDropDown(item, control => {
					TreeView tree = (TreeView)control.Controls["treeView"];
					tree.SelectedNode = tree.Nodes.Find("Orders.Product", true).Single();
				});
				OpenItem(item, "FieldName").DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == "\u25BC").PerformClick();
				// After a real choice no keyboard capture is left behind, and the cell's first
				// popup entry shows the new field name.
				Assert.Null(KeyboardCapture);
				Assert.Equal("FieldName: Product", ClickSmartTag(designer, cell).Popup.Items[0].Text);
			}
		}
		// The tool strip that Mono's run loop reads at the next click or key.
		static object KeyboardCapture { get { return typeof(Application).GetField("keyboard_capture", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null); } }
		// Works on the control of the smart tag's editor drop-down once it shows.
		static void AnswerDropDown(SmartTagSelectionItem item, Action<Control> work) {
			// The timer polls every 50 ms and does nothing until the drop-down is visible. It then
			// disposes itself before calling work, so work runs once on the hosted control of the
			// first item.
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (sender, e) => {
				if(item.EditorDropDown == null || !item.EditorDropDown.Visible)
					return;
				timer.Dispose();
				work(((ToolStripControlHost)item.EditorDropDown.Items[0]).Control);
			};
			timer.Start();
		}
		[Fact]
		public void ALabelsDataBindingDropDownBindsItToAPickedFieldAndUndoRevertsIt() {
			using(OpenDesigner designer = new OpenDesigner())
			using(System.Data.DataSet dataSet = new System.Data.DataSet()) {
				System.Data.DataTable products = dataSet.Tables.Add("Products");
				products.Columns.Add("Name", typeof(string));
				products.Columns.Add("Price", typeof(decimal));
				designer.Report.DataSource = dataSet;
				designer.Report.DataMember = "Products";
				designer.Label.DataBindings.Add(new XRBinding("Text", dataSet, "Products.Name"));
				designer.Panel.GetService<IDataBindingService>().ResetMode(DataBindingMode.Bindings);
				SmartTagSelectionItem item = ClickSmartTag(designer, designer.Label);
				string selected = null;
				AnswerDropDown(item, control => {
					TreeView tree = (TreeView)control;
					// The drop-down opens with the bound node, Products.Name, already selected,
					// and it is recorded before Products.Price is picked.
					selected = tree.SelectedNode?.Name;
					tree.SelectedNode = tree.Nodes.Find("Products.Price", true).Single();
				});
				OpenItem(item, ReportStringId.Designer_Action_TextBinding.GetString()).DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == "\u25BC").PerformClick();
				Assert.Equal("Products.Name", selected);
				Assert.Same(dataSet, designer.Label.DataBindings["Text"].DataSource);
				Assert.Equal("Products.Price", designer.Label.DataBindings["Text"].DataMember);
				// Undo puts the earlier data member back on the label's Text binding.
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal("Products.Name", designer.Label.DataBindings["Text"].DataMember);
			}
		}
	}
}
