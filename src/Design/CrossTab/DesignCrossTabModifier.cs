/*
 * Adapts cross-tab editing to the design surface. Each structural edit inherited from
 * CrossTabModifier is wrapped in a named designer transaction. The edit is bracketed by component
 * changing and changed notifications on the cross-tab and, for field edits, on its cells. Cells
 * that the base class creates during an edit arrive through AddCell and are collected in
 * CellsToHost. They are registered with the designer host under generated names only after the
 * edit action finishes, and removed cells are taken out of the host container instead. Column, row
 * and single-cell property edits raise notifications without opening a transaction.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab.Native;
using System.ComponentModel.Design;
using System.ComponentModel;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraPivotGrid;
namespace DevExpress.XtraReports.Design.CrossTab {
	class DesignCrossTabModifier : DevExpress.XtraReports.UI.CrossTab.CrossTabModifier {
		IDesignerHost designerHost;
		IComponentChangeService componentChangeService;
		TransactionHelper transactionHelper;
		/// <summary>
		/// Cells created by the current edit; cleared at the start of each UpdateCells or
		/// PerformWithCells action and read after it to register exactly the cells that action
		/// produced.
		/// </summary>
		List<DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell> CellsToHost = new List<DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell>();
		string cellsName = "Cells";
		string columnDefinitionsName = "ColumnDefinitions";
		string rowDefinitionsName = "RowDefinitions";
		string dataSourceName = "DataSource";
		string dataMemberName = "DataMember";
		string sizeName = "SizeF";
		/// <summary>
		/// The designer host must not be null; the change service is fetched from it once and
		/// reused by every notification helper below.
		/// </summary>
		public DesignCrossTabModifier(XRCrossTab crossTab, IDesignerHost designerHost) : base(crossTab) {
			DevExpress.Utils.Guard.ArgumentNotNull(designerHost, "designerHost");
			this.designerHost = designerHost;
			transactionHelper = new TransactionHelper(designerHost);
			componentChangeService = (IComponentChangeService)designerHost.GetService(typeof(IComponentChangeService));
		}
		public override void InsertField(CrossTabFieldBase field, int position, DataInfo dataInfo = null) {
			// Besides the field collection, cells, controls, grid definitions and size, the list
			// names DataSource and DataMember, because an insert with data info may set them.
			string[] affectedProperties = new string[] { field.CollectionKind.ToCollectionName(), cellsName, "Controls", columnDefinitionsName, rowDefinitionsName,
			dataSourceName, dataMemberName, sizeName };
			PerformWithCells(string.Format("Add new {0} cell", field.CollectionKind.ToString()), affectedProperties,
				() => {
					// Binding happens before the base class builds the field's cells, and only
					// when the insert carries data info.
					if(dataInfo != null) {
						EnsureXRCrossTabDataSource(dataInfo, CrossTab);
					}
					base.InsertField(field, position, dataInfo);
				});
		}
		public override void RemoveField(CrossTabFieldBase field) {
			string[] affectedProperties = new string[] { field.CollectionKind.ToCollectionName(), cellsName, "Controls", columnDefinitionsName, rowDefinitionsName, sizeName };
			PerformWithCells(string.Format("Remove {0} cell", field.CollectionKind), affectedProperties, () => base.RemoveField(field));
		}
		public override void SetFieldName(CrossTabFieldBase field, string name) {
			string collectionName = field.CollectionKind.ToCollectionName();
			
			// Renaming a field only reports a change on the field collection, not on cells, so it
			// uses a plain transaction rather than PerformWithCells.
			transactionHelper.PerformInTransaction(string.Format("Change {0}", "FieldName"), () => {
				RaiseChanging(CrossTab, collectionName);
				base.SetFieldName(field, name);
				RaiseChanged(CrossTab, collectionName);
			});
		}
		protected override void AddCells(List<DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell> cells) {
			base.AddCells(cells);
		}
		public override void AddCell(DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell cell) {
			base.AddCell(cell);
			// The base call attaches the cell to the cross-tab; recording it here lets the
			// surrounding edit register it with the designer host once the action completes.
			CellsToHost.Add(cell);
		}
		void AddCellsToHost(List<DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell> cells) {
			foreach(var item in cells) {
				// Each cell gets a name built from its kind by CrossTabCellNameCreator before it
				// joins the host container.
				designerHost.AddToContainer(item, CrossTabCellNameCreator.CreateName(designerHost, item.Kind), false);
			}
		}
		protected override void RemoveCell(DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell cell) {
			// Replaces the base removal entirely: the cell is removed through the designer
			// container and base.RemoveCell is not called.
			DesignToolHelper.RemoveFromContainer(designerHost, cell);
		}
		public override void UpdateCells(Action action) {
			// LayoutOptions is listed because option changes from LayoutOptionsWrapper arrive
			// through this method; unlike PerformWithCells, no per-cell notifications are raised
			// here.
			string[] props = new string[] { "Cells", "ColumnDefinitions", "RowDefinitions", "LayoutOptions", "SizeF" };

			transactionHelper.PerformInTransaction(string.Format("Change {0}", "Cells"), () => {
				RaiseChanging(CrossTab, props);
				CellsToHost.Clear();
				base.UpdateCells(action);
				AddCellsToHost(CellsToHost);
				RaiseChanged(CrossTab, props);
			});
		}
		public override void UpdateFields(CollectionKind collectionKind, IList<CrossTabFieldBase> newList) {
			string collectionName = GetCollectionName(collectionKind);
			string[] props = new string[] { collectionName, "Cells", "Controls", "ColumnDefinitions", "RowDefinitions", "SizeF" };
			PerformWithCells(string.Format("Update {0} fields", collectionKind.ToString()), props, () => base.UpdateFields(collectionKind, newList));
		}
		/// <summary>
		/// Shared body of field edits, and the order is what makes the designer see one before and
		/// after state: changing on the cross-tab, then on each cell captured before the action,
		/// then the action, then host registration of new cells, then the changed notices in
		/// reverse nesting.
		/// </summary>
		void PerformWithCells(string description, string[] props, Action action) {
			string[] cellProps = new string[] { "Kind", "Field", "ColumnIndex", "RowIndex", "ColumnSpan", "RowSpan", "BoundsF" };
			transactionHelper.PerformInTransaction(description, () => {
				RaiseChanging(CrossTab, props);
				var cells = CrossTab.Cells;
				cells.ForEach(x => RaiseChanging(x, cellProps));
				CellsToHost.Clear();
				action();
				AddCellsToHost(CellsToHost);
				cells.ForEach(x => RaiseChanged(x, cellProps));
				RaiseChanged(CrossTab, props);
			});
		}
		public override void SetColumnAutoWidthMode(int columnIndex, AutoSizeMode value) {
			// Column and row settings only touch the definition collections and are not wrapped in
			// a transaction.
			XRControlDesignerBase.RaiseComponentChanging(componentChangeService, CrossTab, columnDefinitionsName);
			base.SetColumnAutoWidthMode(columnIndex, value);
			XRControlDesignerBase.RaiseComponentChanged(componentChangeService, CrossTab, columnDefinitionsName);
		}
		public override void SetColumnVisibility(int columnIndex, bool value) {
			XRControlDesignerBase.RaiseComponentChanging(componentChangeService, CrossTab, columnDefinitionsName);
			base.SetColumnVisibility(columnIndex, value);
			XRControlDesignerBase.RaiseComponentChanged(componentChangeService, CrossTab, columnDefinitionsName);
		}
		public override void SetRowVisibility(int rowIndex, bool value) {
			XRControlDesignerBase.RaiseComponentChanging(componentChangeService, CrossTab, rowDefinitionsName);
			base.SetRowVisibility(rowIndex, value);
			XRControlDesignerBase.RaiseComponentChanged(componentChangeService, CrossTab, rowDefinitionsName);
		}
		/// <summary>
		/// Existing bindings are kept: DataSource is set only when null, and DataMember only when
		/// null or empty. DataMember is computed as the list path of the given source and member,
		/// through a data context from the host's IDataContextService.
		/// </summary>
		void EnsureXRCrossTabDataSource(DataInfo dataInfo, XRCrossTab crossTab) {
			if(crossTab.DataSource == null) {
				crossTab.DataSource = dataInfo.Source;
			}
			if(String.IsNullOrEmpty(crossTab.DataMember)) {
				IDataContextService dataContextService = designerHost.GetService(typeof(IDataContextService)) as IDataContextService;
				DataContext dataContext = dataContextService.CreateDataContext(new DataContextOptions(true, true));
				crossTab.DataMember = dataContext.GetListPath(dataInfo.Source, dataInfo.Member);
			}
		}
		void RaiseChanging(IComponent component, params string[] properties) {
			XRControlDesignerBase.RaiseComponentChanging(componentChangeService, component, properties);
		}
		void RaiseChanged(IComponent component, params string[] properties) {
			// Unlike RaiseChanging, which passes the whole array in one call, changed notices are
			// raised once per property.
			foreach(var prop in properties)
					XRControlDesignerBase.RaiseComponentChanged(componentChangeService, component, prop);
		}
		public override void SetCellLayout(ICrossTabCell cell, int columnIndex, int rowIndex, int columnSpan, int rowSpan) {
			string[] affectedProperties = new string[] { "ColumnSpan", "RowSpan", "ColumnIndex", "RowIndex" };
			RaiseChanging(cell as XRCrossTabCell, affectedProperties);
			// The finally block raises the changed notice even when the base layout update throws,
			// so each changing notice gets its matching changed notice.
			try {
				base.SetCellLayout(cell, columnIndex, rowIndex, columnSpan, rowSpan);
			}
			finally {
				RaiseChanged(cell as XRCrossTabCell, affectedProperties);
			}
		}
		public override void SetCellProperty(ICrossTabCell cell, string propName, object val) {
			// Only the one named property is reported as changing on the cell.
			string[] affectedProperties = new string[] { propName };
			RaiseChanging(cell as XRCrossTabCell, affectedProperties);
			try {
				base.SetCellProperty(cell, propName, val);
			}
			finally {
				RaiseChanged(cell as XRCrossTabCell, affectedProperties);
			}
		}
	}
}
