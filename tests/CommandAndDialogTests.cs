/*
 * Tests designer commands that work through dialogs or the property grid: converting a single
 * label to a table, a parameter's static value list typed into the parameter editor's grid, and a
 * formatting rule's condition entered in the expression editor. Dialogs are answered by callbacks
 * given to DialogDriver and AnswerDialog, which receive the shown form, fill it in and return or
 * accept a result while the command under test runs. Each test checks the resulting report objects
 * and, where it matters, that no designer transaction is left open.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class CommandAndDialogTests {
		[Fact]
		public void ConvertToTableWithOneLabelChangesNothingAndLeavesNoTransactionOpen() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label }, SelectionTypes.Replace);
				Invoke(designer, LabelCommands.ConvertToTable);
				Assert.False(designer.Host.InTransaction);
				Assert.Same(designer.Label, designer.Report.Bands[0].Controls.Single());
				Assert.NotNull(designer.Label.Site);
			}
		}
		/// <summary>
		/// Types into the grid's new row as a user would: each text goes into column i through
		/// BeginEdit, the editing control's Text and EndEdit, so the grid commits it. The row index
		/// is read once before the loop, so later texts land in the same row even after the grid
		/// appends a fresh new row below it.
		/// </summary>
		static void TypeRow(DataGridView grid, params string[] texts) {
			int row = grid.NewRowIndex;
			for(int i = 0; i < texts.Length; i++) {
				grid.CurrentCell = grid[i, row];
				grid.BeginEdit(true);
				grid.EditingControl.Text = texts[i];
				grid.EndEdit();
			}
		}
		[Fact]
		public void StaticListTypedIntoTheGridIsSavedWithExactlyTheTypedValues() {
			using(OpenDesigner designer = new OpenDesigner())
			using(new DialogDriver(designer.Host, form => {
				((IParameterEditorView)DialogDriver.Find<ParameterEditorContentControl>(form)).ValueSource = ValueSourceSettingsType.StaticList;
				DataGridView grid = DialogDriver.Find<DataGridView>(DialogDriver.Find<ParameterEditorStaticLookUpValuesControl>(form));
				TypeRow(grid, "1", "Small");
				TypeRow(grid, "3", "Large");
				return DialogResult.OK;
			})) {
				Invoke(designer, ReportCommands.AddParameter);
				var settings = Assert.IsType<StaticListLookUpSettings>(designer.Report.Parameters.Cast<Parameter>().Single().ValueSourceSettings);
				// The typed texts must come back as the integers 1 and 3; the strings "1" and "3"
				// would not equal these boxed ints.
				Assert.Equal(new object[] { 1, 3 }, settings.LookUpValues.Select(x => x.Value));
				Assert.Equal(new[] { "Small", "Large" }, settings.LookUpValues.Select(x => x.Description));
			}
		}
		/// <summary>
		/// Report data source element type, so [Price] names a decimal field.
		/// </summary>
		public class Product {
			public decimal Price { get; set; }
		}
		[Fact]
		public void FormattingRuleConditionFromThePropertyGridRefusesANonBooleanExpression() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Report.DataSource = new List<Product>();
				var rule = new FormattingRule();
				// The rule is sited as "expensive" and added to the report's rule sheet before it
				// is selected, so the property grid shows its rows.
				designer.Host.Container.Add(rule, "expensive");
				designer.Report.FormattingRuleSheet.Add(rule);
				XRDesignPropertyGrid panel = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<PropertyGridDockPanel>().Single().Controls.OfType<XRDesignPropertyGrid>().Single();
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { rule });
				var grid = (XRPropertyGridUserControl)panel.PropertyGrid;
				// Show Favorites is released before the Condition row is looked up among the
				// grid's RowObjects.
				grid.BarManager.Items.OfType<BarButtonItem>().Single(item => item.Caption == "Show Favorites").Down = false;
				string refusal = null;
				// The first expression, [Price], is a decimal rather than a boolean, so Accept
				// must return false and its LastError is kept. "[Price] > 10" is then accepted,
				// and if that is refused too the view is closed so the editor does not stay open.
				AnswerDialog(form => form is ReportsExpressionEditorView, form => {
					var view = (ReportsExpressionEditorView)form;
					view.Expression = "[Price]";
					if(!view.Accept())
						refusal = view.LastError;
					view.Expression = "[Price] > 10";
					if(!view.Accept())
						view.Close();
				});
				// Single throws unless exactly one row has the field name Condition. When
				// ShowRowEditor returns, a refusal must have been recorded and the rule must hold
				// only the accepted expression.
				grid.PropertyGridControl.ShowRowEditor(grid.PropertyGridControl.RowObjects.Single(row => row.Properties.FieldName == "Condition"));
				Assert.False(string.IsNullOrEmpty(refusal));
				Assert.Equal("[Price] > 10", rule.Condition);
			}
		}
	}
}
