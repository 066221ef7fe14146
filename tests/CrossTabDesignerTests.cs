/*
 * Tests for how the report designer edits cross-tab reports and the smart tags of labels, rich
 * text and table cells. Each test opens a designer and creates controls through the designer host,
 * mostly with Pick, which drops a toolbox item onto the detail band. It then drives smart-tag
 * action lists the way the smart-tag panel does: List finds a list by its type name, Set writes an
 * item through the list's property descriptor, and Items reads the item names. Assertions check
 * the control's properties, which components stay sited in the host's container, and the undo
 * history. Some tests also check painted pixels or the selection after a simulated mouse press.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Behaviours;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class CrossTabDesignerTests {
		/// <summary>
		/// Selecting the detail band before calling ToolPicked gives the dropped tool a band to
		/// land in. The new control is then taken to be the last component of type T in the host's
		/// container.
		/// </summary>
		static T Pick<T>(OpenDesigner designer) where T : XRControl {
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Report.Bands.OfType<DetailBand>().First() }, SelectionTypes.Replace);
			var root = (ReportDesignerBase)designer.Host.GetDesigner(designer.Host.RootComponent);
			root.ToolPicked(new ToolboxItem(typeof(T)));
			return designer.Host.Container.Components.OfType<T>().Last();
		}
		/// <summary>
		/// Matches an action list by the simple name of its runtime type. Single throws if no list,
		/// or more than one list, has that name, so the test fails right at the lookup.
		/// </summary>
		static DesignerActionList List(IDesigner designer, string name) {
			return ((ComponentDesigner)designer).ActionLists.Cast<DesignerActionList>().Single(x => x.GetType().Name == name);
		}
		// Sets a smart-tag item as the smart-tag panel does: through the list's property descriptor.
		static void Set(DesignerActionList list, string property, object value) {
			TypeDescriptor.GetProperties(list)[property].SetValue(list, value);
		}
		/// <summary>
		/// Yields member names in the list's sort order, which the tests compare against exact
		/// arrays. The Cast throws InvalidCastException if the list holds any method, header or
		/// text item, so use it only on lists that hold nothing but property items.
		/// </summary>
		static IEnumerable<string> Items(DesignerActionList list) {
			return list.GetSortedActionItems().Cast<DesignerActionPropertyItem>().Select(x => x.MemberName);
		}
		/// <summary>
		/// Answers a modal dialog that the next action will open, so call it before that action.
		/// The WinForms timer ticks during the dialog's modal message loop every 50 ms until a
		/// visible open form matches. Setting DialogResult closes that form and makes ShowDialog
		/// return the result. The timer is disposed on the first match, so only one dialog is
		/// answered.
		/// </summary>
		static void AnswerDialog(Func<Form, bool> match, DialogResult result) {
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (sender, e) => {
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if(form == null)
					return;
				timer.Dispose();
				form.DialogResult = result;
			};
			timer.Start();
		}

		/// <summary>
		/// Checks that a new cross tab gets a cross-tab designer, sited cells and four sited styles
		/// with distinct names. Its data, filter, print and layout smart tags then write through to
		/// the control.
		/// </summary>
		[Fact]
		public void NewCrossTabGetsSitedLayoutAndStylesAndItsSmartTagsEditIt() {
			using(var designer = new OpenDesigner()) {
				XRCrossTab crossTab = Pick<XRCrossTab>(designer);
				IDesigner crossTabDesigner = designer.Host.GetDesigner(crossTab);
				Assert.IsType<XRCrossTabDesigner>(crossTabDesigner);
				Assert.NotEmpty(crossTab.Cells);
				// Site?.Container turns an unsited cell into an assertion failure rather than a
				// NullReferenceException.
				Assert.All(crossTab.Cells, cell => Assert.Same(designer.Host.Container, cell.Site?.Container));
				var styles = new[] { crossTab.CrossTabStyles.GeneralStyle, crossTab.CrossTabStyles.HeaderAreaStyle, crossTab.CrossTabStyles.DataAreaStyle, crossTab.CrossTabStyles.TotalAreaStyle };
				Assert.All(styles, style => Assert.Same(designer.Host.Container, style?.Site?.Container));
				// Distinct names show that each of the four styles was added to the container as
				// its own component.
				Assert.Equal(4, styles.Select(x => x.Name).Distinct().Count());

				// A data set holding exactly one table: setting only DataSource through the smart
				// tag is expected to fill DataMember with that table's name, "Orders".
				var dataSet = new DataSet();
				dataSet.Tables.Add("Orders");
				Set(List(crossTabDesigner, "DataContainerDesignerActionList"), "DataSource", dataSet);
				Assert.Same(dataSet, crossTab.DataSource);
				Assert.Equal("Orders", crossTab.DataMember);
				Set(List(crossTabDesigner, "XRCrossTabFilterDesignerActionList"), "FilterString", "[Amount] > 10");
				Assert.Equal("[Amount] > 10", crossTab.FilterString);
				var print = List(crossTabDesigner, "CrossTabPrintOptionsDesignerActionList");
				Set(print, "PrintLayout", PrintLayout.AcrossThenDown);
				Set(print, "RepeatRowHeaders", false);
				Assert.Equal(PrintLayout.AcrossThenDown, crossTab.PrintOptions.PrintLayout);
				Assert.False(crossTab.PrintOptions.RepeatRowHeaders);
				// The RepeatColumnHeaders converter reads the current PrintLayout through the
				// context's Instance. It offers standard values under Tabular but not under
				// AcrossThenDown, which is why Context wraps the print list.
				Assert.False(TypeDescriptor.GetProperties(print)["RepeatColumnHeaders"].Converter.GetStandardValuesSupported(new Context(print)));
				Set(print, "PrintLayout", PrintLayout.Tabular);
				Assert.True(TypeDescriptor.GetProperties(print)["RepeatColumnHeaders"].Converter.GetStandardValuesSupported(new Context(print)));
				var layout = List(crossTabDesigner, "CrossTabLayoutOptionsDesignerActionList");
				Set(layout, "RowTotalsPosition", TotalsPosition.BeforeData);
				Assert.Equal(TotalsPosition.BeforeData, crossTab.LayoutOptions.RowTotalsPosition);
				// Changing a layout option must not leave any cell without a site.
				Assert.All(crossTab.Cells, cell => Assert.NotNull(cell.Site));
			}
		}
		/// <summary>
		/// The revert verb list stays empty until OriginalPivotGridLayout is set; after that it
		/// holds exactly one method item. Invoking it replaces the cross tab with a pivot grid in
		/// the same band.
		/// </summary>
		[Fact]
		public void RevertToPivotGridSwapsInThePivotGridAndDropsTheStylesOnlyTheCrossTabUsed() {
			using(var designer = new OpenDesigner()) {
				XRCrossTab crossTab = Pick<XRCrossTab>(designer);
				IDesigner crossTabDesigner = designer.Host.GetDesigner(crossTab);
				var verbs = List(crossTabDesigner, "XRCrossTabDesignerVerbActionList");
				Assert.Empty(verbs.GetSortedActionItems());
				// Setting this makes the revert verb appear; the Single below depends on it.
				crossTab.OriginalPivotGridLayout = "pivotGrid1";
				// A row field that the rebuilt pivot grid is expected to carry over as its only
				// field.
				crossTab.Modifier.InsertField(CollectionKind.Row, "Category", 0, null);
				XRControlStyle general = crossTab.CrossTabStyles.GeneralStyle;
				// The label now uses the data-area style, so that style must survive the revert
				// while the general style, used only by the cross tab, is removed.
				designer.Label.StyleName = crossTab.CrossTabStyles.DataAreaStyle.Name;
				XRControlStyle shared = crossTab.CrossTabStyles.DataAreaStyle;
				// Taken before the revert, because afterwards the cross tab is disposed and the
				// new pivot grid is looked up in this band.
				Band band = crossTab.Band;

				var item = (DesignerActionMethodItem)verbs.GetSortedActionItems().Cast<DesignerActionItem>().Single();
				// Registered before the verb runs, so that the confirmation message box it shows
				// is answered Yes.
				AnswerDialog(form => form.GetType().Name.Contains("MessageBox"), DialogResult.Yes);
				// Calls the list method named by the item, as clicking the verb in the panel
				// would.
				verbs.GetType().GetMethod(item.MemberName).Invoke(verbs, null);

				Assert.True(crossTab.IsDisposed);
				XRPivotGrid pivotGrid = band.Controls.OfType<XRPivotGrid>().Single();
				Assert.Same(designer.Host.Container, pivotGrid.Site?.Container);
				Assert.Equal("Category", pivotGrid.Fields.Single().FieldName);
				// A style removed from the container has no site: the general style goes, and the
				// data-area style the label shares keeps its site.
				Assert.Null(general.Site);
				Assert.NotNull(shared.Site);
				Assert.Same(pivotGrid, designer.Panel.GetService<ISelectionService>().PrimarySelection);
			}
		}
		/// <summary>
		/// A new DataSource keeps the chosen DataMember while the new source still has it and
		/// clears it otherwise. Deleting the cross tab disposes only the styles no other control
		/// uses.
		/// </summary>
		[Fact]
		public void DeletingACrossTabDestroysOnlyItsUnusedStylesAndANewDataSourceResetsTheMember() {
			using(var designer = new OpenDesigner()) {
				XRCrossTab crossTab = Pick<XRCrossTab>(designer);
				var crossTabDesigner = (XRControlDesigner)designer.Host.GetDesigner(crossTab);
				var dataList = List(crossTabDesigner, "DataContainerDesignerActionList");
				var dataSet = new DataSet();
				dataSet.Tables.Add("Orders");
				dataSet.Tables.Add("Customers");
				Set(dataList, "DataSource", dataSet);
				Set(dataList, "DataMember", "Customers");
				// The copied data set also has a "Customers" table, so the member "Customers" is
				// kept.
				Set(dataList, "DataSource", dataSet.Copy());
				Assert.Equal("Customers", crossTab.DataMember);
				// A string list has no "Customers" member, so DataMember falls back to an empty
				// string.
				Set(dataList, "DataSource", new List<string>());
				Assert.Equal(string.Empty, crossTab.DataMember);

				// Sharing the header-area style with the label makes it the only one of the four
				// styles that must outlive the deletion.
				designer.Label.StyleName = crossTab.CrossTabStyles.HeaderAreaStyle.Name;
				XRControlStyle shared = crossTab.CrossTabStyles.HeaderAreaStyle;
				var own = new[] { crossTab.CrossTabStyles.GeneralStyle, crossTab.CrossTabStyles.DataAreaStyle, crossTab.CrossTabStyles.TotalAreaStyle };
				crossTabDesigner.DeleteComponent();
				Assert.True(crossTab.IsDisposed);
				Assert.All(own, style => Assert.Null(style.Site));
				Assert.NotNull(shared.Site);
			}
		}
		[Fact]
		public void DesignModifierSitesTheCellsOfAnInsertedFieldDestroysThoseOfARemovedOneUndoLaysThemOutAgainAndDeleteLeavesCellsItCannotRemove() {
			using(var designer = new OpenDesigner()) {
				XRCrossTab crossTab = Pick<XRCrossTab>(designer);
				var changed = new List<string>();
				// Records the member names of change notifications raised for the cross tab only;
				// a change with no member is recorded as null.
				designer.Panel.GetService<IComponentChangeService>().ComponentChanged += (s, e) => { if(e.Component == crossTab) changed.Add(e.Member?.Name); };
				int cells = crossTab.Cells.Count;
				// A text snapshot of the empty layout, compared with the layout after the undo
				// steps below.
				string empty = EditorJoinTests.Grid(crossTab);

				var dataSet = new DataSet();
				// The field's DataInfo carries the data set and the member "Orders.Category". The
				// cross tab takes the data set as DataSource and the part before the dot,
				// "Orders", as DataMember.
				crossTab.Modifier.InsertField(CollectionKind.Row, "Category", 0, new DevExpress.Data.Browsing.DataInfo(dataSet, "Orders.Category", "Category"));
				Assert.Same(dataSet, crossTab.DataSource);
				Assert.Equal("Orders", crossTab.DataMember);
				string one = EditorJoinTests.Grid(crossTab);
				// A second row field at index 1, with no DataInfo, is expected to add exactly one
				// cell.
				crossTab.Modifier.InsertField(CollectionKind.Row, "Product", 1, null);
				Assert.Equal(cells + 1, crossTab.Cells.Count);
				Assert.All(crossTab.Cells, cell => Assert.Same(designer.Host.Container, cell.Site?.Container));
				Assert.Contains("RowFields", changed);
				Assert.Contains("Cells", changed);
				// Kept so that its Site can be checked after the field is removed.
				XRCrossTabCell productCell = crossTab.Cells.Single(x => x.Field == crossTab.RowFields[1]);

				crossTab.Modifier.RemoveField(crossTab.RowFields[1]);
				Assert.Equal(cells, crossTab.Cells.Count);
				Assert.Null(productCell.Site);
				Assert.Equal("Category", crossTab.RowFields.Single().FieldName);

				// Two attempts: the row and column header cells selected together, then a single
				// data cell. In each case the Delete command must be disabled, and invoking it
				// anyway must leave the layout equal to the one-field snapshot.
				foreach(object[] selection in new[] { new object[] { crossTab.Cells.Single(x => x.Kind == CellKind.RowField), crossTab.Cells.Single(x => x.Kind == CellKind.ColumnField) }, new object[] { crossTab.Cells.Single(x => x.Kind == CellKind.DataField) } }) {
					DesignerInput.Select(designer, selection);
					Assert.False(DesignerInput.FindCommand(designer, StandardCommands.Delete).Enabled);
					DesignerInput.Invoke(designer, StandardCommands.Delete);
					Assert.Equal(one, EditorJoinTests.Grid(crossTab));
				}
				// Two undos revert the removal and the Product insert, which brings the layout
				// back to the one-field snapshot. This only holds if the refused deletes added no
				// undo step. The third undo reverts the Category insert.
				designer.Panel.ExecCommand(ReportCommand.Undo);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(one, EditorJoinTests.Grid(crossTab));
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(empty, EditorJoinTests.Grid(crossTab));
				Assert.Empty(crossTab.RowFields);
				// Non-white pixels in the last cell after painting show that undo laid the cells
				// out again, not only restored the fields.
				IBandViewInfoService view = DesignerInput.ViewService(designer);
				using(Bitmap bitmap = DesignerInput.Paint(view.View))
					Assert.True(DesignerInput.DarkPixels(bitmap, view.GetControlClientBounds(crossTab.Cells.Last())) > 0);
			}
		}
		/// <summary>
		/// Each text-layout smart tag writes a label property. The change notifications name the
		/// label's own properties, so Grow and Shrink are reported as CanGrow and CanShrink, in the
		/// order they were set.
		/// </summary>
		[Fact]
		public void LabelSmartTagSetsItsTextLayoutOptions() {
			using(var designer = new OpenDesigner()) {
				Assert.NotNull(designer.Panel.GetService<XRSmartTagService>());
				var changed = new List<string>();
				// Records every change notification in the designer, so the expected array also
				// checks that no other member changed.
				designer.Panel.GetService<IComponentChangeService>().ComponentChanged += (s, e) => changed.Add(e.Member?.Name);
				var list = List(designer.Host.GetDesigner(designer.Label), "XRLabelDesignerActionList3");
				Assert.Equal(new[] { "AutoWidth", "Grow", "Shrink", "Multiline", "WordWrap" }, list.GetSortedActionItems().Cast<DesignerActionPropertyItem>().Select(x => x.MemberName));
				Set(list, "AutoWidth", true);
				Set(list, "Grow", false);
				Set(list, "Shrink", true);
				Set(list, "Multiline", false);
				Set(list, "WordWrap", false);
				Assert.True(designer.Label.AutoWidth);
				Assert.False(designer.Label.CanGrow);
				Assert.True(designer.Label.CanShrink);
				Assert.False(designer.Label.Multiline);
				Assert.False(designer.Label.WordWrap);
				Assert.Equal(new[] { "AutoWidth", "CanGrow", "CanShrink", "Multiline", "WordWrap" }, changed);
			}
		}
		/// <summary>
		/// Cell smart tags edit the cross tab's fields, cell texts, column settings and size.
		/// Setting an empty field name removes the field, and undo brings it back.
		/// </summary>
		[Fact]
		public void CellSmartTagsEditTheFieldsTextAndGridOfTheCrossTab() {
			using(var designer = new OpenDesigner()) {
				XRCrossTab crossTab = Pick<XRCrossTab>(designer);
				XRCrossTabCell rowCell = crossTab.Cells.Single(x => x.Kind == CellKind.RowField);
				IDesigner rowDesigner = designer.Host.GetDesigner(rowCell);
				Assert.Equal("XRCrossTabCellDesigner", rowDesigner.GetType().Name);
				var rowList = List(rowDesigner, "XRCrossTabCellDesignerActionList");
				// The cross tab starts with no row field, so naming the row-field cell's field
				// creates one; all cells, including new ones, must be sited.
				Set(rowList, "FieldName", "Category");
				Assert.Equal("Category", crossTab.RowFields.Single().FieldName);
				Assert.All(crossTab.Cells, cell => Assert.Same(designer.Host.Container, cell.Site?.Container));
				// Renaming the single field changes it in place, and the cell's text follows the
				// field name.
				Set(rowList, "FieldName", "Region");
				Set(rowList, "SortOrder", XRColumnSortOrder.Descending);
				Set(rowList, "GroupInterval", GroupInterval.Alphabetical);
				CrossTabRowField field = crossTab.RowFields.Single();
				Assert.Equal("Region", field.FieldName);
				Assert.Equal(XRColumnSortOrder.Descending, field.SortOrder);
				Assert.Equal(GroupInterval.Alphabetical, field.GroupInterval);
				Assert.Equal("Region", rowCell.Text);

				XRCrossTabCell dataCell = crossTab.Cells.First(x => x.Kind == CellKind.DataField);
				IDesigner dataDesigner = designer.Host.GetDesigner(dataCell);
				var dataList = List(dataDesigner, "XRCrossTabCellDesignerActionList");
				Set(dataList, "FieldName", "Amount");
				Set(dataList, "SummaryType", SummaryType.Average);
				// Dark pixels in the data cell show that it paints after its field and summary
				// type change.
				IBandViewInfoService view = DesignerInput.ViewService(designer);
				using(Bitmap bitmap = DesignerInput.Paint(view.View))
					Assert.True(DesignerInput.DarkPixels(bitmap, view.GetControlClientBounds(dataCell)) > 0);
				Set(dataList, "FormatString", "{0:n2}");
				Assert.Equal(SummaryType.Average, crossTab.DataFields.Single().SummaryType);
				Assert.Equal("{0:n2}", dataCell.TextFormatString);
				// The property descriptor may wrap the FormatException in another exception, so
				// the check accepts the exception itself or its inner exception.
				Exception wrong = Assert.ThrowsAny<Exception>(() => Set(dataList, "FormatString", "{0"));
				Assert.IsType<FormatException>(wrong.InnerException ?? wrong);
				// A data cell's list offers no Text item; the corner cell's list below does.
				Assert.DoesNotContain(dataList.GetSortedActionItems().Cast<DesignerActionItem>(), x => (x as DesignerActionPropertyItem)?.MemberName == "Text");

				XRCrossTabCell corner = crossTab.Cells.Single(x => x.Kind == CellKind.Corner);
				Set(List(designer.Host.GetDesigner(corner), "XRCrossTabCellDesignerActionList"), "Text", "Sales");
				Assert.Equal("Sales", corner.Text);

				var gridList = List(dataDesigner, "XRCrossTabCellDesignerActionList2");
				Set(gridList, "ColumnVisible", false);
				Set(gridList, "ColumnAutoWidthMode", DevExpress.XtraReports.UI.AutoSizeMode.GrowOnly);
				Assert.False(crossTab.ColumnDefinitions[dataCell.ColumnIndex].Visible);
				Assert.Equal(DevExpress.XtraReports.UI.AutoSizeMode.GrowOnly, dataCell.ColumnAutoWidthMode);

				// The cell is selected before SetBounds, and widening it by 20 widens the whole
				// cross tab by the same 20, compared to 3 decimal places.
				float width = crossTab.WidthF;
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { dataCell }, SelectionTypes.Replace);
				((XRControlDesigner)dataDesigner).SetBounds(new RectangleF(dataCell.LeftF, dataCell.TopF, dataCell.WidthF + 20, dataCell.HeightF));
				Assert.Equal(width + 20, crossTab.WidthF, 3);

				// An empty field name removes the row field and clears the cell text; one undo
				// restores both.
				Set(rowList, "FieldName", string.Empty);
				Assert.Empty(crossTab.RowFields);
				Assert.Empty(rowCell.Text);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal("Region", rowCell.Text);
			}
		}
		/// <summary>
		/// A press just inside the outer edge of a cell selects its whole row or column.
		/// </summary>
		[Fact]
		public void PressingTheOuterEdgeOfACrossTabCellSelectsItsRowOrColumn() {
			using(var designer = new OpenDesigner()) {
				XRCrossTab crossTab = Pick<XRCrossTab>(designer);
				var view = designer.Panel.GetService<IBandViewInfoService>();
				var mouseTargets = designer.Panel.GetService<DevExpress.XtraReports.Design.MouseTargets.IMouseTargetService>();
				var selection = designer.Panel.GetService<ISelectionService>();
				// A cell in the last column spanning one row. Its right edge is the cross tab's
				// outer edge, and a press 1 pixel inside that edge at mid-height should select
				// every cell with the same RowIndex.
				XRCrossTabCell right = crossTab.Cells.First(x => x.ColumnIndex + x.ColumnSpan == crossTab.ColumnDefinitions.Count && x.RowSpan == 1);
				RectangleF bounds = view.GetControlClientBounds(right);
				var target = mouseTargets.GetMouseTarget(right);
				Assert.Equal("CrossTabCellMouseTarget", target.GetType().Name);
				target.HandleMouseDown(this, new BandMouseEventArgs(new MouseEventArgs(MouseButtons.Left, 1, (int)bounds.Right - 1, (int)(bounds.Top + bounds.Height / 2), 0)));
				// Both sides are ordered by Name, so the check does not depend on the order the
				// selection service returns.
				Assert.Equal(crossTab.Cells.Where(x => x.RowIndex == right.RowIndex).OrderBy(x => x.Name), selection.GetSelectedComponents().Cast<XRCrossTabCell>().OrderBy(x => x.Name));

				// A one-column cell in the top row, outside the first column. A press 1 pixel
				// below its top edge should select its whole column.
				XRCrossTabCell top = crossTab.Cells.First(x => x.RowIndex == 0 && x.ColumnSpan == 1 && x.ColumnIndex > 0);
				bounds = view.GetControlClientBounds(top);
				mouseTargets.GetMouseTarget(top).HandleMouseDown(this, new BandMouseEventArgs(new MouseEventArgs(MouseButtons.Left, 1, (int)(bounds.Left + bounds.Width / 2), (int)bounds.Top + 1, 0)));
				Assert.Equal(crossTab.Cells.Where(x => x.ColumnIndex == top.ColumnIndex).OrderBy(x => x.Name), selection.GetSelectedComponents().Cast<XRCrossTabCell>().OrderBy(x => x.Name));
			}
		}
		/// <summary>
		/// Text smart tags change with the data binding mode. In the starting mode a label offers
		/// expression items; in Bindings mode it offers a mail-merge binding instead. Rich text
		/// offers no text item in Bindings mode and an Rtf expression in Expressions mode.
		/// </summary>
		[Fact]
		public void TextSmartTagsFollowTheBindingModeOfLabelsAndRichText() {
			using(var designer = new OpenDesigner()) {
				var textList = List(designer.Host.GetDesigner(designer.Label), "XRLabelDesignerActionList1");
				Assert.Equal(new[] { "Text", "TextExpression", "FormatString", "Summary" }, Items(textList));
				Set(textList, "TextExpression", "[Name]");
				Assert.Equal("[Name]", designer.Label.ExpressionBindings["BeforePrint", "Text"].Expression);
				Set(textList, "FormatString", "{0:0.00}");
				Assert.Equal("{0:0.00}", designer.Label.TextFormatString);
				// An empty expression removes the Text binding instead of storing an empty one.
				Set(textList, "TextExpression", string.Empty);
				Assert.Null(designer.Label.ExpressionBindings["BeforePrint", "Text"]);

				designer.Panel.GetService<IDataBindingService>().ResetMode(DataBindingMode.Bindings);
				var dataSet = new DataSet();
				designer.Report.DataSource = dataSet;
				designer.Report.DataMember = "Orders";
				Set(textList, "Text", "Dear [Name],");
				Assert.Equal(new[] { "Text", "MailMergeBinding", "FormatString" }, Items(textList));
				// The binding replaces the bracketed field in the text, so "Dear [Name]," becomes
				// "Dear [Customer],". The getter then reports the full data member.
				Set(textList, "MailMergeBinding", new DesignBinding(dataSet, "Orders.Customer"));
				Assert.Equal("Dear [Customer],", designer.Label.Text);
				DesignBinding binding = (DesignBinding)TypeDescriptor.GetProperties(textList)["MailMergeBinding"].GetValue(textList);
				Assert.Equal("Orders.Customer", binding.DataMember);

				var richText = new XRRichText();
				// Sited and added to the detail band by hand, so the host can hand out its
				// designer.
				designer.Host.Container.Add(richText, "richText1");
				designer.Report.Bands.OfType<DetailBand>().First().Controls.Add(richText);
				IDesigner richDesigner = designer.Host.GetDesigner(richText);
				Assert.Equal("XRRichTextDesigner", richDesigner.GetType().Name);
				var richList = List(richDesigner, "XRRichTextBoxBaseDesignerActionList1");
				Assert.Empty(Items(richList));
				designer.Panel.GetService<IDataBindingService>().ResetMode(DataBindingMode.Expressions);
				Assert.Equal(new[] { "RtfExpression" }, Items(richList));
				Set(richList, "RtfExpression", "[Notes]");
				Assert.Equal("[Notes]", richText.ExpressionBindings["BeforePrint", "Rtf"].Expression);
				Set(List(richDesigner, "XRRichTextDesignerActionList3"), "Grow", false);
				Assert.False(richText.CanGrow);
			}
		}
		/// <summary>
		/// A table built by hand, with the table, row and cell each added to the container so the
		/// cell has a designer. Its layout list offers everything a label's list offers except
		/// AutoWidth.
		/// </summary>
		[Fact]
		public void TableCellSmartTagOffersItsTextAndLayoutButNoAutoWidth() {
			using(var designer = new OpenDesigner()) {
				XRTable table = new XRTable() { BoundsF = new System.Drawing.RectangleF(0, 50, 300, 30) };
				designer.Label.Parent.Controls.Add(table);
				designer.Host.Container.Add(table);
				XRTableRow row = new XRTableRow();
				table.Rows.Add(row);
				designer.Host.Container.Add(row);
				XRTableCell cell = new XRTableCell();
				row.Cells.Add(cell);
				designer.Host.Container.Add(cell);
				IDesigner cellDesigner = designer.Host.GetDesigner(cell);
				var textList = List(cellDesigner, "XRControlTextDesignerActionList");
				Set(textList, "Text", "Total");
				Assert.Equal("Total", cell.Text);
				var layoutList = List(cellDesigner, "XRTableCellDesignerActionList");
				Assert.Equal(new[] { "Grow", "Shrink", "Multiline", "WordWrap" }, Items(layoutList));
				Set(layoutList, "Grow", false);
				Assert.False(cell.CanGrow);
			}
		}
		/// <summary>
		/// Creating a sub band from the toolbox while the detail band is selected makes it that
		/// band's only sub band and gives it a sub-band designer.
		/// </summary>
		[Fact]
		public void NewSubBandGoesUnderTheSelectedBand() {
			using(var designer = new OpenDesigner()) {
				DetailBand detail = designer.Report.Bands.OfType<DetailBand>().First();
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { detail }, SelectionTypes.Replace);
				var subBand = (SubBand)new ToolboxItem(typeof(SubBand)).CreateComponents(designer.Host, new Hashtable()).Single();
				Assert.IsType<SubBandDesigner>(designer.Host.GetDesigner(subBand));
				Assert.Same(subBand, detail.SubBands.Cast<SubBand>().Single());
			}
		}
		/// <summary>
		/// After the modifier hides a column, the cross tab's behaviour paints hatching over the
		/// cells of that column.
		/// </summary>
		[Fact]
		public void HiddenColumnsOfACrossTabAreHatched() {
			using(var designer = new OpenDesigner()) {
				XRCrossTab crossTab = Pick<XRCrossTab>(designer);
				var crossTabDesigner = (XRControlDesigner)designer.Host.GetDesigner(crossTab);
				IDesignerBehaviour behaviour = designer.Panel.GetService<IDesignerBehaviourService>().GetBehaviour(crossTabDesigner);
				Assert.Equal("CrossTabDesignerBehaviour", behaviour.GetType().Name);
				XRCrossTabCell cell = crossTab.Cells.First(x => x.Kind == CellKind.DataField);
				crossTab.Modifier.SetColumnVisibility(cell.ColumnIndex, false);
				var view = designer.Panel.GetService<IBandViewInfoService>();
				RectangleF bounds = view.GetControlClientBounds(cell);
				// The adornment is drawn on an 800×600 white bitmap at the cell's client bounds,
				// so it only works if those bounds fit inside the bitmap.
				using(var bitmap = new Bitmap(800, 600))
				using(Graphics graphics = Graphics.FromImage(bitmap)) {
					graphics.Clear(Color.White);
					behaviour.AdornControl(new ControlDrawEventArgs(new DrawEventArgs(new GdiGraphics(graphics), new VisualBrick { BrickOwner = crossTab }, bounds), false));
					// Scans the middle pixel row of the cell, 1 pixel in from each side, and stops
					// at the first non-white pixel.
					bool hatched = false;
					for(int x = (int)bounds.Left + 1; x < (int)bounds.Right - 1 && !hatched; x++)
						hatched = bitmap.GetPixel(x, (int)(bounds.Top + bounds.Height / 2)).ToArgb() != Color.White.ToArgb();
					Assert.True(hatched);
				}
			}
		}
		/// <summary>
		/// A minimal context whose only content is Instance; Container, PropertyDescriptor and
		/// every service are null. This is enough for a converter that only reads the instance.
		/// </summary>
		class Context : ITypeDescriptorContext {
			readonly object instance;
			public Context(object instance) {
				this.instance = instance;
			}
			public IContainer Container { get { return null; } }
			public object Instance { get { return instance; } }
			public PropertyDescriptor PropertyDescriptor { get { return null; } }
			public object GetService(Type serviceType) { return null; }
			public void OnComponentChanged() { }
			public bool OnComponentChanging() { return true; }
		}
	}
}
