/*
 * Tests for designer operations that must survive undo and redo. They cover deleting a subreport
 * whose source was set through its property, and removing all parameters of a report built in
 * code. They also cover running the report wizard, editing a bound label in place, and closing the
 * script event drop-down. Each test opens its own designer through OpenDesigner and drives it with
 * DesignerInput or the menu command service. Each checks both the report's object model and the
 * host's container. Modal dialogs are answered by callbacks that are registered before the command
 * that shows them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Parameters;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class DesignerFaultTests {
		/// <summary>
		/// Data shape for the wizard test: a BindingSource typed to Order lists the columns Id and
		/// Name, and the test checks the first two.
		/// </summary>
		public class Order {
			public int Id { get; set; }
			public string Name { get; set; }
		}
		/// <summary>
		/// Replaces the whole selection with one component, so Delete and tray clicks act on it
		/// alone.
		/// </summary>
		static void Select(OpenDesigner designer, object component) {
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { component }, SelectionTypes.Replace);
		}
		[Fact]
		public void SubreportWithASourceSetThroughItsPropertyIsDeletedUndoneAndDeletedAgain() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSubreport subreport = new XRSubreport() { Name = "subreport" };
				DesignerInput.Add(designer, designer.Label.Parent, subreport);
				// Setting ReportSource through its property descriptor on a sited component raises
				// component change notifications, which puts the change into the undo history.
				TypeDescriptor.GetProperties(subreport)["ReportSource"].SetValue(subreport, new XtraReport());
				Select(designer, subreport);
				designer.Panel.GetService<IMenuCommandService>().FindCommand(StandardCommands.Delete).Invoke();
				Assert.Null(subreport.Site);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				// The subreport is looked up again by name because the undone delete may restore a
				// different instance than the old reference.
				subreport = (XRSubreport)designer.Host.Container.Components["subreport"];
				Assert.NotNull(subreport.ReportSource);
				Select(designer, subreport);
				designer.Panel.GetService<IMenuCommandService>().FindCommand(StandardCommands.Delete).Invoke();
				Assert.Null(designer.Host.Container.Components["subreport"]);
			}
		}
		[Fact]
		public void ParametersCalculatedFieldsStylesAndRulesOfAReportBuiltInCodeAreSitedShownInTheTraySelectedThereAndReachedByRemoveAllParametersAndUndo() {
			// The build action runs before ShowDesigner, so these items exist only in code when
			// the designer opens and must be sited by the designer itself.
			using(OpenDesigner designer = new OpenDesigner(report => {
				report.Parameters.Add(new Parameter() { Name = "plain", Type = typeof(int) });
				Parameter period = new Parameter() { Name = "period", Type = typeof(int) };
				// Range settings give period two more components, period_Start and period_End,
				// which the container check below expects by name.
				period.ValueSourceSettings = RangeParametersSettings.Create(period);
				report.Parameters.Add(period);
				report.CalculatedFields.Add(new CalculatedField() { Name = "calc" });
				report.CalculatedFields.Add(new SummaryField() { Name = "sum" });
				report.StyleSheet.Add(new XRControlStyle() { Name = "style" });
				report.FormattingRuleSheet.Add(new FormattingRule() { Name = "rule" });
			})) {
				Assert.All(new[] { "plain", "period", "period_Start", "period_End", "calc", "sum", "style", "rule" }, name => Assert.NotNull(designer.Host.Container.Components[name]));
				FramePanel view = (FramePanel)DesignerInput.ViewService(designer).View;
				Rectangle tray = view.TrayBounds;
				// A click 14 pixels into the tray at half its height lands on the first tray item,
				// which must be the parameter "plain".
				DesignerInput.Mouse(view, "OnMouseDown", MouseButtons.Left, new PointF(tray.X + 14, tray.Y + tray.Height / 2));
				Assert.Same(designer.Report.Parameters[0], designer.Panel.GetService<ISelectionService>().PrimarySelection);
				// RemoveAllParameters asks for confirmation in a modal message box, so the Yes
				// answer is queued before the command runs.
				DesignerInput.AnswerDialog(f => f.GetType().Name.Contains("MessageBox"), f => f.DialogResult = DialogResult.Yes);
				DesignerInput.Invoke(designer, ReportCommands.RemoveAllParameters);
				Assert.Empty(designer.Report.Parameters);
				// The container check also covers the range's start and end parameters, which are
				// not in report.Parameters.
				Assert.Empty(designer.Host.Container.Components.OfType<Parameter>());
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(new[] { "plain", "period" }, designer.Report.Parameters.Select(p => p.Name));
				// After undo the report lists only its two top-level parameters, but the container
				// holds four: plain, period, period_Start and period_End.
				Assert.Equal(4, designer.Host.Container.Components.OfType<Parameter>().Count());
			}
		}
		[Fact]
		public void UndoAfterTheReportWizardBringsBackTheOldBandsAndRedoTheWizardsLayout() {
			using(OpenDesigner designer = new OpenDesigner())
			using(BindingSource orders = new BindingSource() { DataSource = typeof(Order) }) {
				// The binding source is sited in the host's container under a name before it
				// becomes the report's DataSource.
				designer.Host.Container.Add(orders, "orders");
				designer.Report.DataSource = orders;
				// Kept so the check after undo can confirm that the same band instance came back,
				// not just an equal one.
				Band detail = designer.Report.Bands[0];
				DesignerInput.AnswerDialog(f => f is WizardView, form => {
					((ListBox)form.Controls.Find("reportTypes", true)[0]).SelectedItem = ReportType.Standard;
					((Button)form.Controls.Find("buttonNext", true)[0]).PerformClick();
					CheckedListBox columns = (CheckedListBox)form.Controls.Find("columns", true)[0];
					columns.SetItemChecked(0, true);
					columns.SetItemChecked(1, true);
					((Button)form.Controls.Find("buttonNext", true)[0]).PerformClick();
				});
				DesignerInput.Invoke(designer, VerbCommands.ReportWizard);
				string[] built = designer.Report.AllControls<XRLabel>().Select(label => label.Text).ToArray();
				// The wizard builds header labels with the field names and detail labels with
				// bracketed field expressions, in the order that AllControls returns them.
				Assert.Equal(new[] { "Id", "Name", "[Id]", "[Name]" }, built);
				XRDesignReportExplorer explorer = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<ReportExplorerDockPanel>().Single().Controls.OfType<XRDesignReportExplorer>().Single();
				System.Func<TreeNodeCollection, IEnumerable<object>> shown = null;
				// Flattens the explorer tree depth first into the XRControl tags of its nodes; it
				// is declared null first so the lambda can call itself.
				shown = nodes => nodes.Cast<TreeNode>().SelectMany(node => new[] { node.Tag }.Concat(shown(node.Nodes))).OfType<XRControl>();
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(new[] { detail }, designer.Report.Bands.Cast<Band>());
				Assert.Equal(new XRControl[] { designer.Label }, detail.Controls.Cast<XRControl>());
				// After undo the original label must be sited again in the same container, not
				// only put back in the band.
				Assert.Same(designer.Host.Container, designer.Label.Site.Container);
				Assert.Equal(new XRControl[] { designer.Report, detail, designer.Label }, shown(explorer.Nodes));
				designer.Panel.ExecCommand(ReportCommand.Redo);
				Assert.Equal(built, designer.Report.AllControls<XRLabel>().Select(label => label.Text));
				// After redo the wizard's layout replaces the band again, so the original label is
				// no longer sited.
				Assert.Null(designer.Label.Site);
				// Expected order: the report, then each band followed by all of its controls.
				Assert.Equal(new XRControl[] { designer.Report }.Concat(designer.Report.Bands.Cast<Band>().SelectMany(band => new XRControl[] { band }.Concat(band.AllControls<XRControl>()))), shown(explorer.Nodes));
			}
		}
		[Fact]
		public void InPlaceEditingOfAFieldOnABoundReportRebindsTheLabelAndUndoRestoresIt() {
			using(OpenDesigner designer = new OpenDesigner())
			using(DataSet data = new DataSet("data")) {
				DataTable products = data.Tables.Add("Products");
				products.Columns.Add("Name", typeof(string));
				products.Columns.Add("Price", typeof(decimal));
				designer.Report.DataSource = data;
				designer.Report.DataMember = "Products";
				designer.Label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Name]"));
				IBandViewInfoService service = DesignerInput.ViewService(designer);
				RectangleF bounds = service.GetControlClientBounds(designer.Label);
				PointF point = new PointF(bounds.X + 20, bounds.Y + 10);
				// A drag that starts and ends on the same point is a click that selects the label
				// before the double-click opens its editor.
				DesignerInput.MouseDrag(service.View, point, point);
				DesignerInput.Send(service.View, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, (int)point.X, (int)point.Y, 0));
				TextBox editor = service.View.Controls.OfType<TextBox>().Single();
				Assert.Equal("[Name]", editor.Text);
				editor.Text = "[Price]";
				// Selecting the band takes focus away from the editor, which must commit "[Price]"
				// as one undoable change.
				Select(designer, designer.Label.Band);
				Assert.Equal("[Price]", designer.Label.ExpressionBindings["BeforePrint", "Text"].Expression);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal("[Name]", designer.Label.ExpressionBindings["BeforePrint", "Text"].Expression);
			}
		}
		[Fact]
		public void ClosingTheScriptDropDownWithoutAPickCreatesNoHandler() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Label.Scripts, "OnBeforePrint");
				// An empty drop-down callback closes without a pick; Edit's result is then written
				// back through the property descriptor, as a property grid would.
				grid.DropDown = control => { };
				grid.PropertyDescriptor.SetValue(grid.Instance, grid.Edit());
				Assert.True(string.IsNullOrEmpty(designer.Label.Scripts.OnBeforePrint));
				Assert.True(string.IsNullOrEmpty(designer.Report.ScriptsSource));
				grid.DropDown = control => {
					// The list is shown in a real form so that setting its selection works like a
					// user pick of "(New)".
					using(Form host = new Form()) {
						host.Controls.Add(control);
						host.Show();
						((ListBox)control).SelectedItem = "(New)";
						host.Controls.Remove(control);
					}
				};
				grid.PropertyDescriptor.SetValue(grid.Instance, grid.Edit());
				// Picking "(New)" names the handler after the label and the event: "label" and
				// "BeforePrint" give "label_BeforePrint".
				Assert.Equal("label_BeforePrint", designer.Label.Scripts.OnBeforePrint);
			}
		}
	}
}
