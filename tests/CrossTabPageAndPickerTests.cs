using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.Design.TypePickEditor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.ReportGenerator.Data;
using DevExpress.Data;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.Wizards.CrossTab;
using DevExpress.XtraReports.Wizards.Native;
using DevExpress.XtraReports.Wizards.Views;
using DevExpress.XtraReports.Wizards.Templates;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Tests {
	public class CrossTabPageAndPickerTests {
		[Fact]
		public void DataSourceEditorPicksADataSetOfTheDesignerAndTheReportHoldsIt() {
			using(OpenDesigner designer = new OpenDesigner())
			using(DataSet dataSet = new DataSet()) {
				designer.Host.Container.Add(dataSet, "dataSet1");
				PickerEditorService service = new PickerEditorService(designer, designer.Report, "DataSource");
				Assert.IsType<DataSourceEditor>(service.Editor);
				service.Pick = "dataSet1";
				service.SetValue(service.Edit());
				Assert.Same(dataSet, designer.Report.DataSource);
				DevExpress.Utils.UniversalImageCollection images = (DevExpress.Utils.UniversalImageCollection)service.Tree.StateImageList;
				Assert.Equal(4, images.Count);
				Assert.All(Enumerable.Range(0, 4), index => Assert.IsType<DevExpress.Utils.Svg.SvgImage>(images[index]));
			}
		}
		[Fact]
		public void DataAdapterEditorOffersOnlyDataAdaptersAndPicksNone() {
			using(OpenDesigner designer = new OpenDesigner())
			using(DataSet dataSet = new DataSet()) {
				designer.Host.Container.Add(dataSet, "dataSet1");
				System.Data.Common.DataAdapter adapter = new TestAdapter();
				designer.Host.Container.Add(adapter, "adapter1");
				designer.Report.DataAdapter = adapter;
				PickerEditorService service = new PickerEditorService(designer, designer.Report, "DataAdapter");
				Assert.IsType<DataAdapterEditor>(service.Editor);
				service.Pick = null;
				service.SetValue(service.Edit());
				Assert.Equal(new[] { "adapter1" }, service.Offered);
				Assert.Null(designer.Report.DataAdapter);
			}
		}
		[Fact]
		public void SampleFormShowsTheCarTableInTheChosenView() {
			using(SampleForm banded = new SampleForm(typeof(BandedGridView)))
			using(SampleForm plain = new SampleForm(typeof(GridView))) {
				banded.Show();
				plain.Show();
				BandedGridView bandedView = Assert.IsType<BandedGridView>(banded.GridView);
				Assert.Equal(new[] { "Model", "MPG" }, bandedView.Bands.Select(band => band.Caption));
				Assert.Equal(new[] { "Trademark", "Name", "MPG City", "MPG Highway" }, bandedView.Columns.Select(column => column.FieldName));
				Assert.Equal(6, bandedView.GridControl.Rows.Count);
				Assert.Equal("Camry", bandedView.GetRowCellValue(0, "Name"));
				Assert.IsType<GridView>(plain.GridView);
				Assert.Equal(4, plain.GridView.GridControl.Columns.Count);
				Assert.Equal(6, plain.GridView.GridControl.Rows.Count);
			}
		}
		[Fact]
		public void SampleFormFallsBackToThePlainViewForAViewDerivedFromABandedOne() {
			using(SampleForm form = new SampleForm(typeof(DerivedBandedView))) {
				Assert.False(form.GridView is BandedGridView);
				Assert.Empty(form.GridView.Columns);
			}
		}
		class DerivedBandedView : BandedGridView {
		}
		[Fact]
		public void DataMemberPopupsWriteTheClickedFieldIntoTheGridCellOrTheEdit() {
			using(DataSet dataSet = CreateCars())
			using(Form form = new Form()) {
				TemplateField field = new TemplateField() { Value = "Cars" };
				GridControl grid = new GridControl() { DataSource = new BindingList<TemplateField> { field } };
				GridView view = new GridView();
				TemplateFieldDataMemberPopupContainer templatePopup = new TemplateFieldDataMemberPopupContainer();
				view.Columns.AddRange(new[] { new GridColumn() { FieldName = "Value", Visible = true, ColumnEdit = new RepositoryItemPopupContainerEdit() { PopupControl = templatePopup } } });
				grid.MainView = view;
				CrossTabFieldDataMemberPopupContainer editPopup = new CrossTabFieldDataMemberPopupContainer();
				PopupContainerEdit edit = new PopupContainerEdit();
				edit.Properties.PopupControl = editPopup;
				form.Controls.Add(grid);
				form.Controls.Add(edit);
				form.Show();
				templatePopup.SetDataSource(dataSet, "Cars", true);
				editPopup.SetDataSource(dataSet, "Cars", false);

				view.FocusedRowHandle = 0;
				view.ShowEditor();
				((PopupContainerEdit)view.ActiveEditor).ShowPopup();
				ClickField(templatePopup, dataSet, "Cars.Name");
				Assert.Null(view.ActiveEditor);
				Assert.Equal("Name", field.Value);
				Assert.True(field.IsBindingValue);

				edit.ShowPopup();
				ClickField(editPopup, dataSet, "Cars.Trademark");
				Assert.Equal("Trademark", edit.EditValue);
				Assert.False(edit.IsPopupOpen);
			}
		}
		[Fact]
		public void CrossTabPageTakesDraggedFieldsWithTheirSortOrderAndSummaryAndDropsDeletedOnes() {
			using(DataSet dataSet = CreateCars())
			using(Form form = new Form() { Size = new System.Drawing.Size(800, 500) }) {
				ConfigureCrossTabPageView page = new ConfigureCrossTabPageView() { Dock = DockStyle.Fill };
				form.Controls.Add(page);
				form.Show();
				page.Initialize(dataSet, "Cars", new CrossTabFieldInfoBase[] { new CrossTabRowFieldInfo() { FieldName = "Trademark" } });
				SingleDataMemberFieldListTreeView tree = Find<SingleDataMemberFieldListTreeView>(page, "fieldList");
				DragField(tree, "Cars.Name", Find<GridControl>(page, "columnFieldInfoGridControl"));
				DragField(tree, "Cars.Price", Find<GridControl>(page, "dataFieldInfoGridControl"));
				DragField(tree, "Cars.Name", Find<GridControl>(page, "rowFieldInfoGridControl"));
				PickInCell(Find<GridControl>(page, "columnFieldInfoGridControl"), 0, "SortOrder", "Descending");
				PickInCell(Find<GridControl>(page, "dataFieldInfoGridControl"), 0, "SummaryType", "Average");
				GridView rows = Find<GridControl>(page, "rowFieldInfoGridControl").MainView;
				rows.FocusedRowHandle = 0;
				rows.FocusedColumn = rows.Columns.Single(column => column.Name == "rowFieldDeleteButton");
				rows.ShowEditor();
				typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows.ActiveEditor, new object[] { EventArgs.Empty });

				Assert.Null(rows.ActiveEditor);
				IConfigureCrossTabPageView view = page;
				CrossTabColumnFieldInfo columnField = view.GetColumnFieldInfo().Single();
				Assert.Equal("Name", columnField.FieldName);
				Assert.Equal(ColumnSortOrder.Descending, columnField.SortOrder);
				Assert.Equal(new[] { "Name" }, view.GetRowFieldInfo().Select(field => field.FieldName));
				CrossTabDataFieldInfo dataField = view.GetDataFieldInfo().Single();
				Assert.Equal("Price", dataField.FieldName);
				Assert.Equal(SummaryType.Average, dataField.SummaryType);
			}
		}
		static T Find<T>(Control parent, string name) where T : Control {
			return (T)parent.Controls.Find(name, true).Single();
		}
		// A user's drag of a field of the tree onto a grid: the tree's drag payload dropped there.
		static void DragField(SingleDataMemberFieldListTreeView tree, string dataMember, GridControl grid) {
			tree.SelectDataMemberNode(tree.DataMemberNode != null ? tree.DataMemberNode.DataSource : ((DevExpress.XtraReports.Native.DataMemberListNode)tree.Nodes[0]).DataSource, dataMember);
			DataObject data = new DataObject();
			data.SetData(typeof(TreeListNode), tree.FocusedNode);
			DragEventArgs args = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			typeof(Control).GetMethod("OnDragOver", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
			Assert.Equal(DragDropEffects.Copy, args.Effect);
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
		}
		// A user's pick in a cell's lookup: the cell focused, its lookup opened, the entry shown
		// under a name picked, and the editor closed.
		static void PickInCell(GridControl grid, int row, string fieldName, string displayName) {
			GridView view = grid.MainView;
			view.FocusedRowHandle = row;
			view.FocusedColumn = view.Columns.Single(column => column.FieldName == fieldName);
			view.ShowEditor();
			LookUpEdit lookUp = (LookUpEdit)view.ActiveEditor;
			List<object> entries = ((System.Collections.IList)lookUp.Properties.DataSource).Cast<object>().ToList();
			lookUp.ItemIndex = entries.FindIndex(entry => (string)TypeDescriptor.GetProperties(entry)["DisplayName"].GetValue(entry) == displayName);
			Assert.Equal(displayName, lookUp.DisplayText);
			view.CloseEditor();
		}
		[Fact]
		public void DataMemberPopupSelectsTheEditsFieldOnFocusAndIgnoresAClickOnAList() {
			using(DataSet dataSet = CreateCars())
			using(Form form = new Form()) {
				DataTable orders = dataSet.Tables.Add("Orders");
				orders.Columns.Add("Car", typeof(string));
				dataSet.Relations.Add("CarOrders", dataSet.Tables["Cars"].Columns["Name"], orders.Columns["Car"]);
				CrossTabFieldDataMemberPopupContainer popup = new CrossTabFieldDataMemberPopupContainer();
				PopupContainerEdit edit = new PopupContainerEdit() { EditValue = "Name" };
				edit.Properties.PopupControl = popup;
				form.Controls.Add(edit);
				form.Show();
				popup.SetDataSource(dataSet, "Cars", true);
				edit.ShowPopup();
				SingleDataMemberFieldListTreeView tree = popup.Controls.OfType<SingleDataMemberFieldListTreeView>().Single();
				typeof(Control).GetMethod("OnGotFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { EventArgs.Empty });
				Assert.Equal("Cars.Name", tree.DataMemberNode.DataMember);

				ClickField(popup, dataSet, "Cars.CarOrders");
				Assert.Equal("Name", edit.EditValue);
				Assert.True(edit.IsPopupOpen);
				ClickField(popup, dataSet, "Cars.CarOrders.Car");
				Assert.Equal("CarOrders.Car", edit.EditValue);
			}
		}
		[Fact]
		public void CrossTabPageIgnoresDropsThatAreNoFieldAndSplitsTheGivenFieldsByKind() {
			using(DataSet dataSet = CreateCars())
			using(Form form = new Form()) {
				ConfigureCrossTabPageView page = new ConfigureCrossTabPageView() { Dock = DockStyle.Fill };
				form.Controls.Add(page);
				form.Show();
				CrossTabDataFieldInfo sum = new CrossTabDataFieldInfo() { FieldName = "Price" };
				page.Initialize(dataSet, "Cars", new CrossTabFieldInfoBase[] { new CrossTabColumnFieldInfo() { FieldName = "Name" }, sum, new CrossTabColumnFieldInfo() { FieldName = "Trademark" } });
				GridControl columns = Find<GridControl>(page, "columnFieldInfoGridControl");
				DataObject data = new DataObject();
				data.SetData(typeof(TreeListNode), new TreeListNode("Cars"));
				typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(columns, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

				Assert.Equal(new[] { "Name", "Trademark" }, page.GetColumnFieldInfo().Select(field => field.FieldName));
				Assert.Empty(page.GetRowFieldInfo());
				Assert.Same(sum, page.GetDataFieldInfo().Single());
				Assert.Equal(2, columns.Rows.Count);
			}
		}
		internal static DataSet CreateCars() {
			DataSet dataSet = new DataSet();
			DataTable table = dataSet.Tables.Add("Cars");
			table.Columns.Add("Trademark", typeof(string));
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Price", typeof(decimal));
			table.Rows.Add("Toyota", "Camry", 20000m);
			return dataSet;
		}
		// A user's click on a field of the popup's tree.
		static void ClickField(Control popup, object dataSource, string dataMember) {
			SingleDataMemberFieldListTreeView tree = popup.Controls.OfType<SingleDataMemberFieldListTreeView>().Single();
			tree.SelectDataMemberNode(dataSource, dataMember);
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { EventArgs.Empty });
		}
		class TestAdapter : System.Data.Common.DataAdapter {
		}
	}

	// Opens a type-picker property's editor the way the property grid does, and clicks the node
	// named by Pick (the none node for null) in the drop-down.
	sealed class PickerEditorService : ITypeDescriptorContext, IWindowsFormsEditorService {
		readonly OpenDesigner designer;
		readonly object component;
		readonly PropertyDescriptor property;
		public string Pick;
		public string[] Offered;
		public TypePickerTreeView Tree;
		public PickerEditorService(OpenDesigner designer, object component, string propertyName) {
			this.designer = designer;
			this.component = component;
			property = TypeDescriptor.GetProperties(component)[propertyName];
		}
		public UITypeEditor Editor { get { return (UITypeEditor)property.GetEditor(typeof(UITypeEditor)); } }
		public object Edit() {
			return Editor.EditValue(this, this, property.GetValue(component));
		}
		public void SetValue(object value) {
			property.SetValue(component, value);
		}
		public IContainer Container { get { return designer.Host.Container; } }
		public object Instance { get { return component; } }
		public PropertyDescriptor PropertyDescriptor { get { return property; } }
		public void OnComponentChanged() {
		}
		public bool OnComponentChanging() {
			return true;
		}
		public object GetService(Type serviceType) {
			return serviceType == typeof(IWindowsFormsEditorService) ? this : designer.Host.GetService(serviceType);
		}
		public void CloseDropDown() {
		}
		public void DropDownControl(Control control) {
			TypePickerTreeView tree = Tree = ((TypePickerPanel)control).Picker;
			var nodes = tree.Nodes.Cast<TypePickerTreeView.PickerNode>().SelectMany(node => new[] { node }.Concat(node.Nodes.Cast<TypePickerTreeView.PickerNode>())).ToList();
			Offered = nodes.Where(node => node.Kind == TypePickerTreeView.PickerNodeKind.Instance).Select(node => node.Text).ToArray();
			tree.SelectedNode = Pick == null ? nodes.First(node => node.Kind == TypePickerTreeView.PickerNodeKind.None) : nodes.First(node => node.Text == Pick);
		}
		public DialogResult ShowDialog(Form dialog) {
			throw new NotSupportedException();
		}
	}
}
