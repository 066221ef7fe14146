/*
 * Exercises the report designer's property grid and the expression and binding editors reached
 * from it. Most tests open an OpenDesigner and reach the XRPropertyGridUserControl in the property
 * grid dock panel through GridOf, which also selects the default label. They then drive rows,
 * toolbar buttons, menus and cell editors with simulated input. Modal editors are answered by a
 * DialogDriver or DesignerInput.AnswerDialog callback that is set up before the action that opens
 * them. CountTransactions wraps an edit so the test can check that it lands as exactly one
 * committed outermost designer transaction.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UserConfiguration;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Design.BindingMapper;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.Design.Localization;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native.PropertyGrid;
using Xunit;

namespace Tests {
	public class PropertyGridTests {
		/// <summary>
		/// Counts only transactions that close committed and as the last open one, so nested
		/// transactions inside one outer transaction count once, and a cancelled transaction adds
		/// nothing. The handler is removed in finally, so a failing action leaves no subscription
		/// on the host.
		/// </summary>
		static int CountTransactions(IDesignerHost host, Action action) {
			int count = 0;
			DesignerTransactionCloseEventHandler handler = (s, e) => { if(e.TransactionCommitted && e.LastTransaction) count++; };
			host.TransactionClosed += handler;
			try {
				action();
			} finally {
				host.TransactionClosed -= handler;
			}
			return count;
		}

		[Fact]
		public void BindMenuWritesTheExpressionEditorResultAndResetClearsItEachInOneTransaction() {
			using(var designer = new OpenDesigner()) {
				// The expression helpers take an array of components, so the single label is
				// wrapped in one.
				object[] components = { designer.Label };
				// The driver expects the expression editor view, types the new expression into it
				// and confirms with OK.
				using(new DialogDriver(designer.Host, form => {
					Assert.IsType<ReportsExpressionEditorView>(form).Expression = "[Name] + '!'";
					return DialogResult.OK;
				})) {
					// Builds the descriptor context and the current aggregate value for Text under
					// the BeforePrint event, runs the text expression editor on them, and then
					// writes its result in exactly one transaction.
					ITypeDescriptorContext context = ExpressionHelper.CreateTypeDescriptorContextForBindingExpression(designer.Host, components, "Text", "BeforePrint", string.Empty);
					string value = ExpressionHelper.GetExpressionsAggregateValue(components, "Text", string.Empty, "BeforePrint");
					string edited = (string)new TextExpressionEditor().EditValue(context, designer.Host, value);
					Assert.Equal(1, CountTransactions(designer.Host, () => ExpressionHelper.SetExpressions(designer.Host, components, "Text", string.Empty, "BeforePrint", edited)));
				}
				Assert.Equal("[Name] + '!'", designer.Label.ExpressionBindings["BeforePrint", "Text"].Expression);
				Assert.True(ExpressionHelper.HasExpression(components, "Text"));
				// Reset takes the binding description read from the label and must clear the
				// expression in one transaction as well.
				var description = ExpressionHelper.GetExpressionBindingDescription(designer.Label, "Text");
				Assert.Equal(1, CountTransactions(designer.Host, () => ExpressionHelper.ResetExpressions(designer.Host, components, "Text", description)));
				Assert.Empty(designer.Label.ExpressionBindings);
				Assert.False(ExpressionHelper.HasExpression(components, "Text"));
			}
		}

		[Fact]
		public void ExpressionRowsSetAndResetBindingsInTransactionsAndAnEventRowClearsItsEvent() {
			using(var designer = new OpenDesigner()) {
				XRLabel label = designer.Label;
				var context = new ExpressionBindingTypeDescriptorContext(designer.Host.Container, label, null, designer.Host);
				// In Expressions mode, each bindable property gets a row, and the Text row must be
				// edited by TextExpressionEditor.
				PropertyDescriptorCollection rows = ExpressionPropertyProviderBase.CreateInstance(DataBindingMode.Expressions).GetProperties(context, label);
				PropertyDescriptor text = rows["Text"];
				Assert.IsType<TextExpressionEditor>(text.GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
				// Setting the value through the row must store it as the label's BeforePrint
				// binding for Text.
				Assert.Equal(1, CountTransactions(designer.Host, () => text.SetValue(label, "[Name]")));
				Assert.Equal("[Name]", text.GetValue(label));
				Assert.Equal("[Name]", label.ExpressionBindings["BeforePrint", "Text"].Expression);
				Assert.True(text.CanResetValue(label));
				Assert.Equal(1, CountTransactions(designer.Host, () => text.ResetValue(label)));
				Assert.Empty(label.ExpressionBindings);

				// In ExpressionsAdvanced mode, bindings are grouped under an event row, so
				// resetting the BeforePrint row must clear both the Text and the Visible binding
				// in a single transaction.
				label.ExpressionBindings.AddExpression("BeforePrint", "Text", "[Name]");
				label.ExpressionBindings.AddExpression("BeforePrint", "Visible", "true");
				PropertyDescriptor beforePrint = ExpressionPropertyProviderBase.CreateInstance(DataBindingMode.ExpressionsAdvanced).GetProperties(context, label)["BeforePrint"];
				Assert.IsType<RootExpressionPropertyDescriptor>(beforePrint);
				Assert.True(beforePrint.CanResetValue(label));
				Assert.Equal(1, CountTransactions(designer.Host, () => beforePrint.ResetValue(label)));
				Assert.Empty(label.ExpressionBindings);
			}
		}

		/// <summary>
		/// Finds the one XRDesignPropertyGrid in the single property grid dock panel and selects
		/// the label so the grid shows its properties. It returns the inner grid, and the test
		/// fails if that grid is not an XRPropertyGridUserControl.
		/// </summary>
		static XRPropertyGridUserControl GridOf(OpenDesigner designer) {
			XRDesignPropertyGrid grid = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<PropertyGridDockPanel>().Single().Controls.OfType<XRDesignPropertyGrid>().Single();
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label });
			return Assert.IsType<XRPropertyGridUserControl>(grid.PropertyGrid);
		}
		/// <summary>
		/// Single throws unless exactly one bar button matches.
		/// </summary>
		static BarButtonItem Button(XRPropertyGridUserControl grid, Func<BarButtonItem, bool> match) {
			return grid.BarManager.Items.OfType<BarButtonItem>().Single(match);
		}
		/// <summary>
		/// Reads the names of the grid's Rows collection, in collection order.
		/// </summary>
		static string[] RowNames(XRPropertyGridUserControl grid) {
			return grid.PropertyGridControl.Rows.Select(row => row.Name).ToArray();
		}

		[Fact]
		public void PropertyGridPanelShowsPropertiesFavoritesExpressionsTabsAndSearchAndKeepsItsSettings() {
			using(var designer = new OpenDesigner()) {
				XRPropertyGridUserControl grid = GridOf(designer);
				PropertyGridControl control = grid.PropertyGridControl;
				BarButtonItem showFavorites = Button(grid, item => item.Caption == "Show Favorites");
				// With favorites off, the full property set shows, including Name.
				showFavorites.Down = false;
				Assert.Contains("Text", RowNames(grid));
				Assert.Contains("Name", RowNames(grid));

				// With favorites on, only Text remains, and the choice is saved in user settings
				// under PropertyGrid / ShowFavorites.
				showFavorites.Down = true;
				Assert.Equal(new[] { "Text" }, RowNames(grid));
				object value;
				Assert.True(new UserSettingsService().TryGetPropertyValue("PropertyGrid", "ShowFavorites", out value) && (bool)value);
				showFavorites.Down = false;

				// The Expressions button turns every row into an expression descriptor, and the
				// Properties button brings the plain rows back.
				Button(grid, item => item.Name == "buttonExpressions").Down = true;
				Assert.All(control.Rows, row => Assert.IsType<ReflectExpressionPropertyDescriptor>(row));
				Assert.Contains("Text", RowNames(grid));
				Button(grid, item => item.Name == "buttonProperties").Down = true;
				Assert.Contains("Name", RowNames(grid));

				// The Office view shows tabs, and the selected tab's caption is saved under
				// PropertyGrid / SelectedTab.
				control.ActiveViewType = PropertyGridView.Office;
				Tab favorites = control.Tabs[ReportStringId.PropertyGridTabCaption_Favorites.GetString()];
				Assert.NotNull(favorites);
				control.SelectedTab = favorites;
				Assert.Equal(new[] { "Text" }, RowNames(grid));
				Assert.True(new UserSettingsService().TryGetPropertyValue("PropertyGrid", "SelectedTab", out value));
				Assert.Equal(favorites.Caption, value);
				// Picks the first visible tab other than Favorites. Every row shown must belong to
				// that tab's FieldNames, and leaving Favorites turns ShowFavorites off.
				Tab misc = control.Tabs.First(tab => tab.Visible && tab != favorites);
				control.SelectedTab = misc;
				Assert.NotEmpty(RowNames(grid));
				Assert.All(RowNames(grid), name => Assert.Contains(name, misc.FieldNames));
				Assert.False(grid.ShowFavorites);

				// The favorites editor opens modally, so this Idle handler runs inside its message
				// loop. Once the form is visible, the handler unhooks itself, records that the
				// form was shown and cancels it.
				bool editorShown = false;
				EventHandler close = null;
				close = (sender, e) => {
					Form form = Application.OpenForms.OfType<DevExpress.XtraReports.Design.FavoriteProperties.FavoritePropertyEditorForm>().FirstOrDefault();
					if(form == null || !form.Visible)
						return;
					Application.Idle -= close;
					editorShown = true;
					form.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += close;
				LinkLabel editLink = control.Controls.OfType<LinkLabel>().Single();
				// OnLinkClicked is protected, so reflection raises the edit link's click as a user
				// click would.
				typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(editLink, new object[] { new LinkLabelLinkClickedEventArgs(null) });
				Assert.True(editorShown);

				// With the tab that holds StyleName selected, the search text "stylename" must
				// match these three rows in this order, although its letter case differs from
				// theirs.
				control.SelectedTab = control.Tabs.First(tab => tab.FieldNames.Contains("StyleName"));
				control.Controls.OfType<FindPanel>().Single().FindText = "stylename";
				Assert.Equal(new[] { "EvenStyleName", "OddStyleName", "StyleName" }, RowNames(grid));
			}
		}

		[Fact]
		public void DoubleClickedValueCellTakesTypedTextAsTheNewValueInOneTransaction() {
			using(var designer = new OpenDesigner()) {
				XRPropertyGridUserControl grid = GridOf(designer);
				PropertyGridControl control = grid.PropertyGridControl;
				// Favorites are turned off so that the Bookmark row exists.
				Button(grid, item => item.Caption == "Show Favorites").Down = false;
				var bookmark = control.RowObjects.Single(row => row.Properties.FieldName == "Bookmark");
				control.ShowRowEditor(bookmark);
				// The find panel owns a text box too, so it is excluded to get the in-place cell
				// editor.
				TextBox box = control.Controls.OfType<TextBox>().Single(textBox => !(textBox.Parent is FindPanel));
				box.Text = "Chapter 1";
				// Enter, sent through the protected OnKeyDown, must commit the typed text in one
				// transaction, and the in-place editor's text box is removed afterwards.
				Assert.Equal(1, CountTransactions(designer.Host, () => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) })));
				Assert.Equal("Chapter 1", TypeDescriptor.GetProperties(designer.Label)["Bookmark"].GetValue(designer.Label));
				Assert.DoesNotContain(box, control.Controls.OfType<TextBox>());
			}
		}

		[Fact]
		public void RowMenuBindsThePropertyThroughTheExpressionEditorAndItsResetAlsoClearsTheExpression() {
			using(var designer = new OpenDesigner()) {
				XRPropertyGridUserControl grid = GridOf(designer);
				PropertyGridControl control = grid.PropertyGridControl;
				Button(grid, item => item.Caption == "Show Favorites").Down = false;
				var text = control.RowObjects.Single(row => row.Properties.FieldName == "Text");
				using(new DialogDriver(designer.Host, form => {
					Assert.IsType<ReportsExpressionEditorView>(form).Expression = "[Name]";
					return DialogResult.OK;
				})) {
					// The strip is closed at once, and its items are still read from the menu. The
					// bind item is the one whose caption ends with "Template Text".
					DXPopupMenu menu = control.ShowRowBrickMenu(text, System.Drawing.Point.Empty);
					menu.Strip.Close();
					DXMenuItem bind = menu.Items.Single(item => item.Caption.EndsWith("Template Text"));
					Assert.Equal(1, CountTransactions(designer.Host, bind.GenerateClickEvent));
				}
				Assert.Equal("[Name]", designer.Label.ExpressionBindings["BeforePrint", "Text"].Expression);
				text = control.RowObjects.Single(row => row.Properties.FieldName == "Text");
				System.Drawing.Rectangle cell = control.ViewInfo[text].ValueBounds;
				// A tooltip over the bound value cell must show the expression as its text and
				// name the binding in its title.
				DevExpress.Utils.ToolTipControlInfo tip = control.ToolTipController.GetInfo(new System.Drawing.Point(cell.X + 2, cell.Y + 2));
				Assert.Equal("[Name]", tip.Text);
				Assert.EndsWith("Template Text", tip.Title);
				// Drawing the bound row in the Office view must not throw; the view then switches
				// back to Classic for the reset menu.
				control.ActiveViewType = PropertyGridView.Office;
				using(var bitmap = new System.Drawing.Bitmap(control.Width, control.Height))
					control.DrawToBitmap(bitmap, new System.Drawing.Rectangle(System.Drawing.Point.Empty, bitmap.Size));
				control.ActiveViewType = PropertyGridView.Classic;
				text = control.RowObjects.Single(row => row.Properties.FieldName == "Text");

				// The row menu holds two items with the localized Reset caption: a hidden one that
				// is disabled, and a visible one whose click must clear the expression in one
				// transaction.
				string resetCaption = DevExpress.XtraVerticalGrid.Localization.VGridLocalizer.Active.GetLocalizedString(DevExpress.XtraVerticalGrid.Localization.VGridStringId.ResetPropertyMenuItem);
				DXPopupMenu second = control.ShowRowBrickMenu(text, System.Drawing.Point.Empty);
				second.Strip.Close();
				DXMenuItem reset = second.Items.Single(item => item.Caption == resetCaption && item.Visible);
				Assert.False(second.Items.Single(item => item.Caption == resetCaption && !item.Visible).Enabled);
				Assert.Equal(1, CountTransactions(designer.Host, reset.GenerateClickEvent));
				Assert.Empty(designer.Label.ExpressionBindings);
			}
		}

		[Fact]
		public void PopupExpressionPickerPutsThePickedFieldInBracketsAndKeepsTheSummaryAroundIt() {
			using(var designer = new OpenDesigner()) {
				System.Data.DataSet dataSet = new System.Data.DataSet("Shop");
				System.Data.DataTable products = dataSet.Tables.Add("Products");
				products.Columns.Add("Name", typeof(string));
				products.Columns.Add("Price", typeof(decimal));
				designer.Report.DataSource = dataSet;
				designer.Report.DataMember = "Products";
				// The DropDown callback hosts the picker in a temporary form, records which node
				// was preselected, selects Products.Price and removes the picker again before the
				// form is disposed.
				GridEditorService grid = new GridEditorService(designer, designer.Label, "Text");
				string selected = null;
				grid.DropDown = picker => {
					using(Form host = new Form()) {
						host.Controls.Add(picker);
						host.Show();
						TreeView tree = (TreeView)picker.Controls.Find("treeView", true).Single();
						selected = tree.SelectedNode?.Name;
						tree.SelectedNode = tree.Nodes.Find("Products.Price", true).Single();
						host.Controls.Remove(picker);
					}
				};
				var editor = new PopupExpressionValueEditor();
				// The report's DataMember is Products, so "[Name]" preselects Products.Name, and
				// picking Products.Price yields "[Price]".
				Assert.Equal("[Price]", editor.EditValue(grid, grid, "[Name]"));
				Assert.Equal("Products.Name", selected);
				// Only the bracketed field is replaced, so sumMax([Name]) becomes sumMax([Price]).
				Assert.Equal("sumMax([Price])", editor.EditValue(grid, grid, "sumMax([Name])"));
			}
		}

		[Fact]
		public void ExpressionCellEllipsisRunsTheExpressionEditorOnTheControlAndTakesItsResult() {
			using(var designer = new OpenDesigner())
			using(var form = new Form()) {
				var edit = new ExpressionEdit() { ServiceProvider = designer.Host, XRControl = designer.Label, EditValue = "[Name]" };
				form.Controls.Add(edit);
				form.Show();
				string shown = null;
				// The dialog must open on the cell's current value; the new expression then
				// becomes the edit's value.
				using(new DialogDriver(designer.Host, dialog => {
					var view = Assert.IsType<ReportsExpressionEditorView>(dialog);
					shown = view.Expression;
					view.Expression = "Upper([Name])";
					return DialogResult.OK;
				})) {
					edit.PerformClick(edit.Properties.Buttons.Single(button => button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis));
				}
				edit.ClosePopup();
				Assert.Equal("[Name]", shown);
				Assert.Equal("Upper([Name])", edit.EditValue);
			}
		}

		/// <summary>
		/// Returns the fixed array given to its constructor and ignores the service provider, so
		/// the picker lists only the test's data set.
		/// </summary>
		sealed class DataSources : DevExpress.Data.Browsing.Design.IDataSourceCollectionProvider {
			readonly object[] dataSources;
			public DataSources(params object[] dataSources) {
				this.dataSources = dataSources;
			}
			public object[] GetDataSourceCollection(IServiceProvider serviceProvider) {
				return dataSources;
			}
		}
		/// <summary>
		/// Keeps the last argument passed to OnBindingInfoChanged; the field stays null if that
		/// method is never called.
		/// </summary>
		sealed class RecordingRow : DesignBindingMapInfo {
			public BindingMapInfo Changed;
			public override void OnBindingInfoChanged(BindingMapInfo bindingInfo) {
				Changed = bindingInfo;
			}
		}

		[Fact]
		public void BindingMapCellPicksABindingForTheFocusedRowAndTellsTheOtherRows() {
			using(var designer = new OpenDesigner()) {
				System.Data.DataSet dataSet = new System.Data.DataSet("Shop");
				System.Data.DataTable products = dataSet.Tables.Add("Products");
				products.Columns.Add("Name", typeof(string));
				products.Columns.Add("Price", typeof(decimal));
				// The container falls back to the designer host for other services and adds only
				// the data source provider.
				var services = new ServiceContainer(designer.Host);
				services.AddService(typeof(DevExpress.Data.Browsing.Design.IDataSourceCollectionProvider), new DataSources(dataSet));
				var first = new RecordingRow() { DesignBinding = new DevExpress.Data.Browsing.Design.DesignBinding(dataSet, "Products.Name") };
				var second = new RecordingRow();
				int changes = 0;
				var picker = new DesignTreeListBindingPicker();
				// The callback counts changes, which is checked to be exactly one below.
				using(var item = new RepositoryItemBindingEdit(services, picker, () => changes++))
				using(var form = new Form()) {
					var treeList = new DevExpress.XtraTreeList.TreeList() { Dock = DockStyle.Fill };
					form.Controls.Add(treeList);
					treeList.DataSource = new System.Collections.Generic.List<DesignBindingMapInfo> { first, second };
					// Focuses the row for first so that the editor works on its binding.
					treeList.SetFocusedNode(treeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(node => treeList.GetDataRecordByNode(node) == first));
					var edit = (DevExpress.XtraEditors.PopupContainerEdit)item.CreateEditor();
					treeList.Controls.Add(edit);
					form.Show();
					edit.ShowPopup();
					TreeView tree = (TreeView)picker.Controls.Find("treeView", true).Single();
					// The popup must open with the focused row's binding, Products.Name,
					// preselected.
					Assert.Equal("Products.Name", tree.SelectedNode.Name);
					TreeNode price = tree.Nodes.Find("Products.Price", true).Single();
					// Clicking Price must rebind first, mark the edit modified and call the change
					// callback once. It must pass first to the other row's OnBindingInfoChanged
					// but not to first's own.
					DesignerInput.Send(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(price, MouseButtons.Left, 1, price.Bounds.X + 4, price.Bounds.Y + 4));
					Assert.Equal(new DevExpress.Data.Browsing.Design.DesignBinding(dataSet, "Products.Price"), first.DesignBinding);
					Assert.True(edit.IsModified);
					Assert.Equal(1, changes);
					Assert.Same(first, second.Changed);
					Assert.Null(first.Changed);
				}
			}
		}

		[Fact]
		public void MultilineTextEditIsRegisteredAndShowsAScrollBarOnlyWhileItsTextIsTallerThanTheEditor() {
			using(var item = new RepositoryItemMultilineTextEdit())
			using(var form = new Form()) {
				// The default editor registry must hold the editor under "MultilineTextEdit" with
				// its editor and properties types.
				Assert.Contains(EditorRegistrationInfo.Default.Editors, info => info.Name == "MultilineTextEdit" && info.EditorType == typeof(MultilineTextEdit) && info.PropertiesType == typeof(RepositoryItemMultilineTextEdit));
				var edit = new MultilineTextEdit() { Width = 120, Height = 40 };
				form.Controls.Add(edit);
				form.Show();
				// Eight lines do not fit in a 40-pixel-high editor, and DoEvents lets layout run
				// before ScrollBars is checked. The later single line must remove the bar.
				edit.EditValue = string.Join(Environment.NewLine, Enumerable.Repeat("line", 8));
				Application.DoEvents();
				Assert.Equal(ScrollBars.Vertical, edit.Properties.ScrollBars);
				edit.EditValue = "one";
				Application.DoEvents();
				Assert.Equal(ScrollBars.None, edit.Properties.ScrollBars);
			}
		}
	

		[Fact]
		public void DoubleClickAfterTheViewChangedWhileThePanelWasClosedEditsTheRowDrawnUnderThePointer() {
			using(var designer = new OpenDesigner()) {
				XRPropertyGridUserControl grid = GridOf(designer);
				PropertyGridControl control = grid.PropertyGridControl;
				Button(grid, item => item.Caption == "Show Favorites").Down = true;
				PropertyGridDockPanel panel = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<PropertyGridDockPanel>().Single();
				// Changes the view to Office while the panel is hidden, then shows the panel
				// again.
				panel.Visible = false;
				control.ActiveViewType = PropertyGridView.Office;
				panel.Visible = true;
				System.Drawing.Rectangle cell = System.Drawing.Rectangle.Empty;
				// Keeps the bounds of the last painted value cell, and the paint call fills it.
				// The final assertion on label.Text shows that the double-click in its middle
				// reached the Text row.
				control.CustomDrawRowValueCell += (s, e) => cell = e.Bounds;
				DesignerInput.Paint(control).Dispose();
				DesignerInput.Mouse(control, "OnMouseDoubleClick", MouseButtons.Left, new System.Drawing.PointF(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
				// Favorites are turned off while the editor is still open, and the typed value
				// must still go to Text.
				grid.ShowFavorites = false;
				TextBox box = control.Controls.OfType<TextBox>().Single();
				box.Text = "Chapter 1";
				DesignerInput.Send(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.Equal("Chapter 1", designer.Label.Text);
			}
		}

		/// <summary>
		/// Double-clicks 5 pixels inside the left edge of the named row's value cell, at half its
		/// height.
		/// </summary>
		static void DoubleClickValue(PropertyGridControl control, string fieldName) {
			System.Drawing.Rectangle cell = control.ViewInfo[control.RowObjects.Single(row => row.Properties.FieldName == fieldName)].ValueBounds;
			DesignerInput.Mouse(control, "OnMouseDoubleClick", MouseButtons.Left, new System.Drawing.PointF(cell.X + 5, cell.Y + cell.Height / 2));
		}
		[Fact]
		public void ValueCellDropDownTakesAClickedPickAndClosesUnchangedOnEscapeOrAClickOutside() {
			using(var designer = new OpenDesigner()) {
				// The subreport is placed in the first band and selected so that a ReportSource
				// row exists.
				XRSubreport subreport = new XRSubreport() { Name = "subreport", BoundsF = new System.Drawing.RectangleF(0, 30, 100, 25) };
				DesignerInput.Add(designer, designer.Report.Bands[0], subreport);
				XRPropertyGridUserControl grid = GridOf(designer);
				DesignerInput.Select(designer, subreport);
				PropertyGridControl control = grid.PropertyGridControl;
				Button(grid, item => item.Caption == "Show Favorites").Down = false;
				// Capture is set before each double-click, and captured records whether the grid
				// still held it once the drop-down showed. The final check requires that it never
				// did.
				bool captured = false;
				Action<Action<ListBox>> dropDown = work => {
					DesignerInput.AnswerDialog(form => form.Controls.OfType<TypePickerBase>().Any(), form => {
						captured |= control.Capture;
						work(form.Controls.OfType<TypePickerBase>().Single());
					});
					control.Capture = true;
					DoubleClickValue(control, "ReportSource");
				};
				// Escape on the list, and then a left button press on the grid outside the
				// drop-down, must each close it without setting ReportSource.
				dropDown(list => DesignerInput.Filter(list, 0x100, Keys.Escape));
				Assert.Null(subreport.ReportSource);
				dropDown(list => DesignerInput.Filter(control, 0x201, Keys.LButton));
				Assert.Null(subreport.ReportSource);
				// Selecting the entry whose text is SourceReport's full type name must assign a
				// new SourceReport instance.
				dropDown(list => list.SelectedIndex = list.Items.Cast<object>().Select(list.GetItemText).ToList().IndexOf(typeof(SourceReport).FullName));
				Assert.IsType<SourceReport>(subreport.ReportSource);
				Assert.False(captured);
			}
		}

		[Fact]
		public void GridWheelsToItsLastRowTheBarSearchBoxFillsTheBarAndExpandedScriptsPickANewHandler() {
			using(var designer = new OpenDesigner()) {
				XRPropertyGridUserControl grid = GridOf(designer);
				PropertyGridControl control = grid.PropertyGridControl;
				Button(grid, item => item.Caption == "Show Favorites").Down = false;
				// UpdateBars lays out the bar, and the search box plus its right margin must then
				// end at the bar's display edge.
				grid.Controls.OfType<BarDockControl>().Single().UpdateBars();
				ToolStrip bar = (ToolStrip)grid.Controls.Find("PropertyGridBar", true).Single();
				ToolStripTextBox search = bar.Items.OfType<ToolStripTextBox>().Single();
				Assert.Equal(bar.DisplayRectangle.Right, search.TextBox.Right + search.Margin.Right);
				// Searching for "Scripts" leaves one row, and a mouse-up on its caption expands it
				// to show OnBeforePrint.
				search.Text = "Scripts";
				Assert.Equal(new[] { "Scripts" }, RowNames(grid));
				System.Drawing.Rectangle caption = control.ViewInfo[control.RowObjects.Single()].CaptionBounds;
				DesignerInput.Mouse(control, "OnMouseUp", MouseButtons.Left, new System.Drawing.PointF(caption.X + 5, caption.Y + caption.Height / 2));
				Assert.Equal(new[] { "Scripts", "OnBeforePrint" }, RowNames(grid));
				// Choosing index 0 in the method picker must assign label_BeforePrint, and Undo
				// must restore the empty string.
				DesignerInput.AnswerDialog(form => form.Controls.OfType<MethodPicker>().Any(), form => form.Controls.OfType<MethodPicker>().Single().SelectedIndex = 0);
				DoubleClickValue(control, "Scripts.OnBeforePrint");
				Assert.Equal("label_BeforePrint", designer.Label.Scripts.OnBeforePrint);
				DesignerInput.Invoke(designer, StandardCommands.Undo);
				Assert.Equal(string.Empty, designer.Label.Scripts.OnBeforePrint);

				// After the search is cleared, each wheel event carries a delta of -120; twenty of
				// them must scroll to the last row, WordWrap, with its value cell fully inside the
				// client area.
				search.Text = string.Empty;
				for(int i = 0; i < 20; i++)
					DesignerInput.Send(control, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));
				Assert.Equal("WordWrap", control.RowObjects.Last().Properties.FieldName);
				Assert.True(control.ClientRectangle.Contains(control.ViewInfo[control.RowObjects.Last()].ValueBounds));
				// The typed "False" is committed with Enter and must turn WordWrap off.
				DoubleClickValue(control, "WordWrap");
				TextBox box = control.Controls.OfType<TextBox>().Single();
				box.Text = "False";
				DesignerInput.Send(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.False(designer.Label.WordWrap);
			}
		}
	}
}
