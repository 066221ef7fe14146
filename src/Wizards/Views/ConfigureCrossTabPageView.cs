/*
 * Drives a wizard page that turns a data source's fields into cross-tab column, row and data field
 * lists. Initialize loads the field tree and its name popups, splits the given field infos by type
 * into three BindingLists that back three grids, and fills the sort-order and summary-type
 * lookups. Dropping a tree node on a grid appends a new entry with that node's short data member,
 * and each grid's delete column removes the focused entry. The Get*FieldInfo methods return those
 * same lists, so they hold every drop, edit and deletion. Initialize must run before any drop or
 * getter, because until then the grids have no data source and the lists are null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Wizards.Localization;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.Wizards.Native;
using DevExpress.XtraReports.Wizards.CrossTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Wizards.Views {
	/// <summary>
	/// A page view implementing IConfigureCrossTabPageView; the grids hold the working state, and
	/// no separate copy of the field lists is kept.
	/// </summary>
	public class ConfigureCrossTabPageView : DataAccess.UI.Wizard.Views.WizardViewBase, IConfigureCrossTabPageView {
		IContainer components = null;
		SingleDataMemberFieldListTreeView fieldList;
		private DevExpress.XtraGrid.GridControl dataFieldInfoGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewData;
		private GridColumn dataFieldName;
		private GridColumn dataFieldSummaryType;
		private GridColumn dataFieldDeleteButton;
		private DevExpress.XtraGrid.GridControl rowFieldInfoGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewRows;
		private GridColumn rowFieldName;
		private GridColumn rowFieldSortOrder;
		private GridColumn rowFieldDeleteButton;
		private DevExpress.XtraGrid.GridControl columnFieldInfoGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewColumns;
		private GridColumn columnFieldName;
		private GridColumn columnFieldSortOrder;
		private GridColumn columnFieldDeleteButton;
		private LayoutControl layoutControl;
		private LayoutControlGroup Root;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlGroup lcGroupAvailableFields;
		private LayoutControlGroup lcGroupColumns;
		private LayoutControlGroup lcGroupRows;
		private LayoutControlGroup lcGroupData;
		private RepositoryItemPopupContainerEdit repositoryItemColumnFieldName;
		private RepositoryItemLookUpEdit repositoryItemColumnSortOrder;
		private RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private RepositoryItemPopupContainerEdit repositoryItemRowFieldName;
		private RepositoryItemLookUpEdit repositoryItemRowSortOrder;
		private RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private RepositoryItemPopupContainerEdit repositoryItemDataFieldName;
		private RepositoryItemLookUpEdit repositoryItemDataSummaryType;
		private RepositoryItemButtonEdit repositoryItemButtonEdit3;

		/// <summary>
		/// These casts hold only after Initialize has assigned a BindingList to each grid; before
		/// that they return null, and adding to them would throw.
		/// </summary>
		BindingList<CrossTabColumnFieldInfo> ColumnFields { get { return (BindingList<CrossTabColumnFieldInfo>)columnFieldInfoGridControl.DataSource; } }
		BindingList<CrossTabRowFieldInfo> RowFields { get { return (BindingList<CrossTabRowFieldInfo>)rowFieldInfoGridControl.DataSource; } }
		BindingList<CrossTabDataFieldInfo> DataFields { get { return (BindingList<CrossTabDataFieldInfo>)dataFieldInfoGridControl.DataSource; } }

		public override string HeaderDescription { get { return ReportDesignerLocalizer.GetString(ReportBoxDesignerStringId.Wizard_ConfigureCrossTabPage_Description); } }

		/// <summary>
		/// InitializeComponent has to run first, since every control touched below is created
		/// there; the popups made here stay empty until Initialize gives them a data source.
		/// </summary>
		public ConfigureCrossTabPageView() {
			InitializeComponent();
			LocalizeStrings();
			columnFieldInfoGridControl.AllowDrop = true;
			rowFieldInfoGridControl.AllowDrop = true;
			dataFieldInfoGridControl.AllowDrop = true;
			columnFieldInfoGridControl.DragOver += FieldInfoGridControl_DragOver;
			rowFieldInfoGridControl.DragOver+=FieldInfoGridControl_DragOver;
			dataFieldInfoGridControl.DragOver+=FieldInfoGridControl_DragOver;
			columnFieldInfoGridControl.DragDrop+=ColumnFieldInfoGridControl_DragDrop;
			rowFieldInfoGridControl.DragDrop += RowFieldInfoGridControl_DragDrop;
			dataFieldInfoGridControl.DragDrop += DataFieldInfoGridControl_DragDrop;
			repositoryItemColumnFieldName.PopupControl = new CrossTabFieldDataMemberPopupContainer();
			repositoryItemRowFieldName.PopupControl = new CrossTabFieldDataMemberPopupContainer();
			repositoryItemDataFieldName.PopupControl = new CrossTabFieldDataMemberPopupContainer();
			// The tree allows single-node drags only, and its own DragOver and drag-image handlers
			// keep a node from being dropped back inside the tree.
			fieldList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
			fieldList.DragOver += TreeList_DragOver;
			fieldList.CalcNodeDragImageIndex += TreeList_CalcNodeDragImageIndex;
		}

		void LocalizeStrings() {
			lcGroupColumns.Text = ReportStringId.UD_CrossTabEditor_ColumnFields.GetString();
			lcGroupRows.Text = ReportStringId.UD_CrossTabEditor_RowFields.GetString();
			lcGroupData.Text = ReportStringId.UD_CrossTabEditor_DataFields.GetString();
		}


		/// <summary>
		/// Appends the dropped field with default sort settings and ignores drops that yield no
		/// data member; nothing prevents the same field from being added twice.
		/// </summary>
		void ColumnFieldInfoGridControl_DragDrop(object sender, DragEventArgs e) {
			string fieldDataMember = GetDataMemberFromDataObject(e.Data);
			if(string.IsNullOrEmpty(fieldDataMember)) {
				return;
			}
			ColumnFields.Add(new CrossTabColumnFieldInfo() { FieldName = fieldDataMember });
			columnFieldInfoGridControl.MainView.RefreshData();
		}
		void RowFieldInfoGridControl_DragDrop(object sender, DragEventArgs e) {
			string fieldDataMember = GetDataMemberFromDataObject(e.Data);
			if(string.IsNullOrEmpty(fieldDataMember)) {
				return;
			}
			RowFields.Add(new CrossTabRowFieldInfo() { FieldName = fieldDataMember });
			rowFieldInfoGridControl.MainView.RefreshData();
		}
		void DataFieldInfoGridControl_DragDrop(object sender, DragEventArgs e) {
			string fieldDataMember = GetDataMemberFromDataObject(e.Data);
			if(string.IsNullOrEmpty(fieldDataMember)) {
				return;
			}
			DataFields.Add(new CrossTabDataFieldInfo() { FieldName = fieldDataMember });
			dataFieldInfoGridControl.MainView.RefreshData();
		}

		/// <summary>
		/// Reads the drag payload stored under the TreeListNode type and returns an empty string
		/// for anything other than a DataMemberListNode, which the drop handlers treat as nothing
		/// to add.
		/// </summary>
		string GetDataMemberFromDataObject(IDataObject dataObject) {
			DataMemberListNode fieldNode = dataObject.GetData(typeof(TreeListNode)) as DataMemberListNode;
			if(fieldNode == null) {
				return string.Empty;
			}
			return fieldList.GetShortDataMember(fieldNode.DataMember);
		}

		/// <summary>
		/// Drops are offered as Copy whatever the payload; unusable payloads are filtered out only
		/// when dropped.
		/// </summary>
		void FieldInfoGridControl_DragOver(object sender, DragEventArgs e) {
			e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Each info goes to the list whose type it has, in its original order; the three name
		/// popups share the tree's data source and data member.
		/// </summary>
		public void Initialize(object dataSource, string dataMember, IEnumerable<CrossTabFieldInfoBase> fieldInfo) {
			fieldList.SetDataSource(dataSource, dataMember, false);
			columnFieldInfoGridControl.DataSource = GetSpecificFieldInfo<CrossTabColumnFieldInfo>(fieldInfo);
			rowFieldInfoGridControl.DataSource = GetSpecificFieldInfo<CrossTabRowFieldInfo>(fieldInfo);
			dataFieldInfoGridControl.DataSource = GetSpecificFieldInfo<CrossTabDataFieldInfo>(fieldInfo);
			(repositoryItemColumnFieldName.PopupControl as CrossTabFieldDataMemberPopupContainer).SetDataSource(dataSource, dataMember, false);
			(repositoryItemRowFieldName.PopupControl as CrossTabFieldDataMemberPopupContainer).SetDataSource(dataSource, dataMember, false);
			(repositoryItemDataFieldName.PopupControl as CrossTabFieldDataMemberPopupContainer).SetDataSource(dataSource, dataMember, false);
			repositoryItemColumnSortOrder.DataSource = GetEnumDataSource<ColumnSortOrder>(typeof(ColumnSortOrder));
			repositoryItemRowSortOrder.DataSource = GetEnumDataSource<ColumnSortOrder>(typeof(ColumnSortOrder));
			repositoryItemDataSummaryType.DataSource = GetEnumDataSource<SummaryType>(typeof(SummaryType));
		}

		/// <summary>
		/// Builds Value and DisplayName pairs whose property names must match the ValueMember and
		/// DisplayMember set on the lookups; T must be the enum given by type, or Cast throws.
		/// </summary>
		IList GetEnumDataSource<T>(Type type) {
			var conv = TypeDescriptor.GetConverter(type);
			var s = Enum.GetValues(type).Cast<T>().ToList();
			var ddd = s.Select(x => new {
				Value = x,
				DisplayName = conv.ConvertToString(new StubTypeDescriptorContext(), x)
			});
			return ddd.ToList();
		}

		/// <summary>
		/// Makes a new list, so the input sequence is left unchanged, but its items are the same
		/// objects, so grid edits change them in place.
		/// </summary>
		BindingList<T> GetSpecificFieldInfo<T>(IEnumerable<CrossTabFieldInfoBase> fieldInfo) where T : CrossTabFieldInfoBase {
			return new BindingList<T>(fieldInfo.Where(x => x is T).Cast<T>().ToList());
		}

		/// <summary>
		/// Returns the live list, so later drops, edits and deletions show through it.
		/// </summary>
		public IEnumerable<CrossTabRowFieldInfo> GetRowFieldInfo() {
			return RowFields;
		}
		public IEnumerable<CrossTabColumnFieldInfo> GetColumnFieldInfo() {
			return ColumnFields;
		}
		public IEnumerable<CrossTabDataFieldInfo> GetDataFieldInfo() {
			return DataFields;
		}

		/// <summary>
		/// Paints a Delete glyph over delete cells that have a button editor and marks them
		/// handled; the bounds grow 2 pixels per side, so a 20x16 cell at (100,50) is drawn at
		/// (98,48) as 24x20.
		/// </summary>
		void GridViewColumns_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
			if(e.Column == this.columnFieldDeleteButton) {
				var viewInfo = ((GridCellInfo)e.Cell).ViewInfo as ButtonEditViewInfo;
				if(viewInfo != null) {
					var args = new EditorButtonObjectInfoArgs(e.Cache, new EditorButton(ButtonPredefines.Delete), e.Appearance);
					args.Bounds = new Rectangle(e.Bounds.X - 2, e.Bounds.Y - 2, e.Bounds.Width + 4, e.Bounds.Height + 4);
					viewInfo.EditorButtonPainter.DrawObject(args);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Refuses to open the delete editor on a row with no object, such as the new-item row at
		/// the bottom, so there is no button to press there.
		/// </summary>
		void GridViewColumns_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
			var gridView = (GridView)sender;
			if(gridView.FocusedColumn == this.columnFieldDeleteButton) {
				var row = gridView.GetRow(gridView.FocusedRowHandle);
				if(row == null) {
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Gives the delete column its button editor only on rows backed by an object.
		/// </summary>
		void GridViewColumns_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
			if(e.Column == this.columnFieldDeleteButton) {
				var row = ((GridView)sender).GetRow(e.RowHandle);
				e.RepositoryItem = row == null ? null : this.repositoryItemButtonEdit1;
			}
		}

		/// <summary>
		/// Removes the focused row from the column list; the editor that raises this can only open
		/// on a real row.
		/// </summary>
		void RepositoryItemButtonEdit1_Click(object sender, EventArgs e) {
			this.gridViewColumns.DeleteRow(this.gridViewColumns.FocusedRowHandle);
		}

		/// <summary>
		/// Same painting as the column grid's delete cells, for the row grid.
		/// </summary>
		void GridViewRows_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
			if(e.Column == this.rowFieldDeleteButton) {
				var viewInfo = ((GridCellInfo)e.Cell).ViewInfo as ButtonEditViewInfo;
				if(viewInfo != null) {
					var args = new EditorButtonObjectInfoArgs(e.Cache, new EditorButton(ButtonPredefines.Delete), e.Appearance);
					args.Bounds = new Rectangle(e.Bounds.X - 2, e.Bounds.Y - 2, e.Bounds.Width + 4, e.Bounds.Height + 4);
					viewInfo.EditorButtonPainter.DrawObject(args);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Same guard as the column grid: no delete editor on a row without an object.
		/// </summary>
		void GridViewRows_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
			var gridView = (GridView)sender;
			if(gridView.FocusedColumn == this.rowFieldDeleteButton) {
				var row = gridView.GetRow(gridView.FocusedRowHandle);
				if(row == null) {
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Row-grid counterpart of the column grid's editor choice, using the second button editor.
		/// </summary>
		void GridViewRows_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
			if(e.Column == this.rowFieldDeleteButton) {
				var row = ((GridView)sender).GetRow(e.RowHandle);
				e.RepositoryItem = row == null ? null : this.repositoryItemButtonEdit2;
			}
		}

		/// <summary>
		/// Deletes the focused entry from the row list.
		/// </summary>
		void RepositoryItemButtonEdit2_Click(object sender, EventArgs e) {
			this.gridViewRows.DeleteRow(this.gridViewRows.FocusedRowHandle);
		}

		/// <summary>
		/// Same painting as the column grid's delete cells, for the data grid.
		/// </summary>
		void GridViewData_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
			if(e.Column == this.dataFieldDeleteButton) {
				var viewInfo = ((GridCellInfo)e.Cell).ViewInfo as ButtonEditViewInfo;
				if(viewInfo != null) {
					var args = new EditorButtonObjectInfoArgs(e.Cache, new EditorButton(ButtonPredefines.Delete), e.Appearance);
					args.Bounds = new Rectangle(e.Bounds.X - 2, e.Bounds.Y - 2, e.Bounds.Width + 4, e.Bounds.Height + 4);
					viewInfo.EditorButtonPainter.DrawObject(args);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Same guard as the column grid, for the data grid.
		/// </summary>
		void GridViewData_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
			var gridView = (GridView)sender;
			if(gridView.FocusedColumn == this.dataFieldDeleteButton) {
				var row = gridView.GetRow(gridView.FocusedRowHandle);
				if(row == null) {
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Data-grid counterpart of the column grid's editor choice, using the third button editor.
		/// </summary>
		void GridViewData_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
			if(e.Column == this.dataFieldDeleteButton) {
				var row = ((GridView)sender).GetRow(e.RowHandle);
				e.RepositoryItem = row == null ? null : this.repositoryItemButtonEdit3;
			}
		}

		/// <summary>
		/// Deletes the focused entry from the data list.
		/// </summary>
		void RepositoryItemButtonEdit3_Click(object sender, EventArgs e) {
			this.gridViewData.DeleteRow(this.gridViewData.FocusedRowHandle);
		}

		/// <summary>
		/// An image index of -1 hides the tree's drop-position marker while a node is dragged.
		/// </summary>
		private void TreeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e) {
			e.ImageIndex = -1;
		}

		/// <summary>
		/// The tree itself never accepts a drop; only the three grids do.
		/// </summary>
		private void TreeList_DragOver(object sender, DragEventArgs e) {
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Disposes the components container only on an explicit dispose, then lets the base page
		/// dispose its own controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Binds each grid column to the FieldName, SortOrder or SummaryType property of its info
		/// class and lays out a two-by-two table of equal halves: tree top left, columns top right,
		/// rows bottom left, data bottom right.
		/// </summary>
		void InitializeComponent() {
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureCrossTabPageView));
			DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
			this.rowFieldInfoGridControl = new DevExpress.XtraGrid.GridControl();
			this.gridViewRows = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.rowFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemRowFieldName = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rowFieldSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemRowSortOrder = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.rowFieldDeleteButton = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.columnFieldInfoGridControl = new DevExpress.XtraGrid.GridControl();
			this.gridViewColumns = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.columnFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemColumnFieldName = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.columnFieldSortOrder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemColumnSortOrder = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.columnFieldDeleteButton = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.dataFieldInfoGridControl = new DevExpress.XtraGrid.GridControl();
			this.gridViewData = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.dataFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDataFieldName = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.dataFieldSummaryType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDataSummaryType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.dataFieldDeleteButton = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.fieldList = new SingleDataMemberFieldListTreeView();
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lcGroupAvailableFields = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lcGroupColumns = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lcGroupRows = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.lcGroupData = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlBase)).BeginInit();
			this.layoutControlBase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupBase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemFinishButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemNextButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemHeaderLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemSeparatorTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemPreviousButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBaseContent)).BeginInit();
			this.panelBaseContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemBaseContentPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemAdditionalButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelAdditionalButtons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowFieldInfoGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRowFieldName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRowSortOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnFieldInfoGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColumnFieldName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColumnSortOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataFieldInfoGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDataFieldName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDataSummaryType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcGroupAvailableFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcGroupColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcGroupRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lcGroupData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlBase
			// 
			this.layoutControlBase.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(864, 200, 749, 738);
			this.layoutControlBase.Controls.SetChildIndex(this.buttonFinish, 0);
			this.layoutControlBase.Controls.SetChildIndex(this.buttonNext, 0);
			this.layoutControlBase.Controls.SetChildIndex(this.buttonPrevious, 0);
			this.layoutControlBase.Controls.SetChildIndex(this.panelBaseContent, 0);
			this.layoutControlBase.Controls.SetChildIndex(this.labelHeader, 0);
			this.layoutControlBase.Controls.SetChildIndex(this.separatorTop, 0);
			this.layoutControlBase.Controls.SetChildIndex(this.panelAdditionalButtons, 0);
			// 
			// panelBaseContent
			// 
			this.panelBaseContent.Controls.Add(this.layoutControl);
			// 
			// rowFieldInfoGridControl
			// 
			resources.ApplyResources(this.rowFieldInfoGridControl, "rowFieldInfoGridControl");
			this.rowFieldInfoGridControl.MainView = this.gridViewRows;
			this.rowFieldInfoGridControl.Name = "rowFieldInfoGridControl";
			this.rowFieldInfoGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRowFieldName,
            this.repositoryItemRowSortOrder,
            this.repositoryItemButtonEdit2});
			this.rowFieldInfoGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRows});
			// 
			// gridViewRows
			// 
			this.gridViewRows.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewRows.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rowFieldName,
            this.rowFieldSortOrder,
            this.rowFieldDeleteButton});
			this.gridViewRows.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridViewRows.GridControl = this.rowFieldInfoGridControl;
			this.gridViewRows.Name = "gridViewRows";
			this.gridViewRows.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewRows.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewRows.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
			this.gridViewRows.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewRows.OptionsCustomization.AllowColumnResizing = false;
			this.gridViewRows.OptionsCustomization.AllowFilter = false;
			this.gridViewRows.OptionsCustomization.AllowGroup = false;
			this.gridViewRows.OptionsCustomization.AllowSort = false;
			this.gridViewRows.OptionsFilter.AllowFilterEditor = false;
			this.gridViewRows.OptionsMenu.EnableColumnMenu = false;
			this.gridViewRows.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewRows.OptionsNavigation.AutoFocusNewRow = true;
			this.gridViewRows.OptionsNavigation.UseTabKey = false;
			this.gridViewRows.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewRows.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Fast;
			this.gridViewRows.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewRows.OptionsView.RowAutoHeight = true;
			this.gridViewRows.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.gridViewRows.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridViewRows.OptionsView.ShowGroupPanel = false;
			this.gridViewRows.OptionsView.ShowIndicator = false;
			this.gridViewRows.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridViewRows_CustomDrawCell);
			this.gridViewRows.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridViewRows_CustomRowCellEdit);
			this.gridViewRows.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridViewRows_ShowingEditor);
			// 
			// rowFieldName
			// 
			resources.ApplyResources(this.rowFieldName, "rowFieldName");
			this.rowFieldName.ColumnEdit = this.repositoryItemRowFieldName;
			this.rowFieldName.FieldName = "FieldName";
			this.rowFieldName.Name = "rowFieldName";
			// 
			// repositoryItemRowFieldName
			// 
			resources.ApplyResources(this.repositoryItemRowFieldName, "repositoryItemRowFieldName");
			this.repositoryItemRowFieldName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemRowFieldName.Buttons"))))});
			this.repositoryItemRowFieldName.Name = "repositoryItemRowFieldName";
			this.repositoryItemRowFieldName.PopupFormMinSize = new System.Drawing.Size(0, 250);
			this.repositoryItemRowFieldName.ShowPopupCloseButton = false;
			this.repositoryItemRowFieldName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// rowFieldSortOrder
			// 
			resources.ApplyResources(this.rowFieldSortOrder, "rowFieldSortOrder");
			this.rowFieldSortOrder.ColumnEdit = this.repositoryItemRowSortOrder;
			this.rowFieldSortOrder.FieldName = "SortOrder";
			this.rowFieldSortOrder.Name = "rowFieldSortOrder";
			// 
			// repositoryItemRowSortOrder
			// 
			this.repositoryItemRowSortOrder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemRowSortOrder.Buttons"))))});
			this.repositoryItemRowSortOrder.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemRowSortOrder.Columns"), resources.GetString("repositoryItemRowSortOrder.Columns1"))});
			this.repositoryItemRowSortOrder.DisplayMember = "DisplayName";
			this.repositoryItemRowSortOrder.DropDownRows = 3;
			this.repositoryItemRowSortOrder.Name = "repositoryItemRowSortOrder";
			resources.ApplyResources(this.repositoryItemRowSortOrder, "repositoryItemRowSortOrder");
			this.repositoryItemRowSortOrder.PopupFormMinSize = new System.Drawing.Size(10, 0);
			this.repositoryItemRowSortOrder.ShowFooter = false;
			this.repositoryItemRowSortOrder.ShowHeader = false;
			this.repositoryItemRowSortOrder.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repositoryItemRowSortOrder.ValueMember = "Value";
			// 
			// rowFieldDeleteButton
			// 
			this.rowFieldDeleteButton.Name = "rowFieldDeleteButton";
			resources.ApplyResources(this.rowFieldDeleteButton, "rowFieldDeleteButton");
			// 
			// repositoryItemButtonEdit2
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
			this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
			this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repositoryItemButtonEdit2.Click += new System.EventHandler(this.RepositoryItemButtonEdit2_Click);
			// 
			// columnFieldInfoGridControl
			// 
			resources.ApplyResources(this.columnFieldInfoGridControl, "columnFieldInfoGridControl");
			this.columnFieldInfoGridControl.MainView = this.gridViewColumns;
			this.columnFieldInfoGridControl.Name = "columnFieldInfoGridControl";
			this.columnFieldInfoGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColumnFieldName,
            this.repositoryItemColumnSortOrder,
            this.repositoryItemButtonEdit1});
			this.columnFieldInfoGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewColumns});
			// 
			// gridViewColumns
			// 
			this.gridViewColumns.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewColumns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.columnFieldName,
            this.columnFieldSortOrder,
            this.columnFieldDeleteButton});
			this.gridViewColumns.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridViewColumns.GridControl = this.columnFieldInfoGridControl;
			this.gridViewColumns.Name = "gridViewColumns";
			this.gridViewColumns.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewColumns.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewColumns.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
			this.gridViewColumns.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewColumns.OptionsCustomization.AllowColumnResizing = false;
			this.gridViewColumns.OptionsCustomization.AllowFilter = false;
			this.gridViewColumns.OptionsCustomization.AllowGroup = false;
			this.gridViewColumns.OptionsCustomization.AllowSort = false;
			this.gridViewColumns.OptionsFilter.AllowFilterEditor = false;
			this.gridViewColumns.OptionsMenu.EnableColumnMenu = false;
			this.gridViewColumns.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewColumns.OptionsNavigation.AutoFocusNewRow = true;
			this.gridViewColumns.OptionsNavigation.UseTabKey = false;
			this.gridViewColumns.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewColumns.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Fast;
			this.gridViewColumns.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewColumns.OptionsView.RowAutoHeight = true;
			this.gridViewColumns.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.gridViewColumns.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridViewColumns.OptionsView.ShowGroupPanel = false;
			this.gridViewColumns.OptionsView.ShowIndicator = false;
			this.gridViewColumns.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridViewColumns_CustomDrawCell);
			this.gridViewColumns.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridViewColumns_CustomRowCellEdit);
			this.gridViewColumns.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridViewColumns_ShowingEditor);
			// 
			// columnFieldName
			// 
			resources.ApplyResources(this.columnFieldName, "columnFieldName");
			this.columnFieldName.ColumnEdit = this.repositoryItemColumnFieldName;
			this.columnFieldName.FieldName = "FieldName";
			this.columnFieldName.Name = "columnFieldName";
			// 
			// repositoryItemColumnFieldName
			// 
			resources.ApplyResources(this.repositoryItemColumnFieldName, "repositoryItemColumnFieldName");
			this.repositoryItemColumnFieldName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColumnFieldName.Buttons"))))});
			this.repositoryItemColumnFieldName.Name = "repositoryItemColumnFieldName";
			this.repositoryItemColumnFieldName.PopupFormMinSize = new System.Drawing.Size(0, 250);
			this.repositoryItemColumnFieldName.ShowPopupCloseButton = false;
			this.repositoryItemColumnFieldName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repositoryItemColumnFieldName.UsePopupControlMinSize = true;
			// 
			// columnFieldSortOrder
			// 
			resources.ApplyResources(this.columnFieldSortOrder, "columnFieldSortOrder");
			this.columnFieldSortOrder.ColumnEdit = this.repositoryItemColumnSortOrder;
			this.columnFieldSortOrder.FieldName = "SortOrder";
			this.columnFieldSortOrder.Name = "columnFieldSortOrder";
			// 
			// repositoryItemColumnSortOrder
			// 
			this.repositoryItemColumnSortOrder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColumnSortOrder.Buttons"))))});
			this.repositoryItemColumnSortOrder.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemColumnSortOrder.Columns"), resources.GetString("repositoryItemColumnSortOrder.Columns1"))});
			this.repositoryItemColumnSortOrder.DisplayMember = "DisplayName";
			this.repositoryItemColumnSortOrder.DropDownRows = 3;
			this.repositoryItemColumnSortOrder.Name = "repositoryItemColumnSortOrder";
			resources.ApplyResources(this.repositoryItemColumnSortOrder, "repositoryItemColumnSortOrder");
			this.repositoryItemColumnSortOrder.PopupFormMinSize = new System.Drawing.Size(10, 0);
			this.repositoryItemColumnSortOrder.ShowFooter = false;
			this.repositoryItemColumnSortOrder.ShowHeader = false;
			this.repositoryItemColumnSortOrder.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repositoryItemColumnSortOrder.ValueMember = "Value";
			// 
			// columnFieldDeleteButton
			// 
			this.columnFieldDeleteButton.Name = "columnFieldDeleteButton";
			resources.ApplyResources(this.columnFieldDeleteButton, "columnFieldDeleteButton");
			// 
			// repositoryItemButtonEdit1
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repositoryItemButtonEdit1.Click += new System.EventHandler(this.RepositoryItemButtonEdit1_Click);
			// 
			// dataFieldInfoGridControl
			// 
			resources.ApplyResources(this.dataFieldInfoGridControl, "dataFieldInfoGridControl");
			this.dataFieldInfoGridControl.MainView = this.gridViewData;
			this.dataFieldInfoGridControl.Name = "dataFieldInfoGridControl";
			this.dataFieldInfoGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDataFieldName,
            this.repositoryItemButtonEdit3,
            this.repositoryItemDataSummaryType});
			this.dataFieldInfoGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewData});
			// 
			// gridViewData
			// 
			this.gridViewData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dataFieldName,
            this.dataFieldSummaryType,
            this.dataFieldDeleteButton});
			this.gridViewData.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridViewData.GridControl = this.dataFieldInfoGridControl;
			this.gridViewData.Name = "gridViewData";
			this.gridViewData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridViewData.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.Inplace;
			this.gridViewData.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewData.OptionsCustomization.AllowColumnResizing = false;
			this.gridViewData.OptionsCustomization.AllowFilter = false;
			this.gridViewData.OptionsCustomization.AllowGroup = false;
			this.gridViewData.OptionsCustomization.AllowSort = false;
			this.gridViewData.OptionsFilter.AllowFilterEditor = false;
			this.gridViewData.OptionsMenu.EnableColumnMenu = false;
			this.gridViewData.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewData.OptionsNavigation.AutoFocusNewRow = true;
			this.gridViewData.OptionsNavigation.UseTabKey = false;
			this.gridViewData.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewData.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Fast;
			this.gridViewData.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridViewData.OptionsView.RowAutoHeight = true;
			this.gridViewData.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.gridViewData.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridViewData.OptionsView.ShowGroupPanel = false;
			this.gridViewData.OptionsView.ShowIndicator = false;
			this.gridViewData.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridViewData_CustomDrawCell);
			this.gridViewData.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridViewData_CustomRowCellEdit);
			this.gridViewData.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GridViewData_ShowingEditor);
			// 
			// dataFieldName
			// 
			resources.ApplyResources(this.dataFieldName, "dataFieldName");
			this.dataFieldName.ColumnEdit = this.repositoryItemDataFieldName;
			this.dataFieldName.FieldName = "FieldName";
			this.dataFieldName.Name = "dataFieldName";
			// 
			// repositoryItemDataFieldName
			// 
			resources.ApplyResources(this.repositoryItemDataFieldName, "repositoryItemDataFieldName");
			this.repositoryItemDataFieldName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDataFieldName.Buttons"))))});
			this.repositoryItemDataFieldName.Name = "repositoryItemDataFieldName";
			this.repositoryItemDataFieldName.PopupFormMinSize = new System.Drawing.Size(0, 250);
			this.repositoryItemDataFieldName.ShowPopupCloseButton = false;
			this.repositoryItemDataFieldName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// dataFieldSummaryType
			// 
			resources.ApplyResources(this.dataFieldSummaryType, "dataFieldSummaryType");
			this.dataFieldSummaryType.ColumnEdit = this.repositoryItemDataSummaryType;
			this.dataFieldSummaryType.FieldName = "SummaryType";
			this.dataFieldSummaryType.Name = "dataFieldSummaryType";
			// 
			// repositoryItemDataSummaryType
			// 
			resources.ApplyResources(this.repositoryItemDataSummaryType, "repositoryItemDataSummaryType");
			this.repositoryItemDataSummaryType.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.repositoryItemDataSummaryType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDataSummaryType.Buttons"))))});
			this.repositoryItemDataSummaryType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemDataSummaryType.Columns"), resources.GetString("repositoryItemDataSummaryType.Columns1"))});
			this.repositoryItemDataSummaryType.DisplayMember = "DisplayName";
			this.repositoryItemDataSummaryType.DropDownRows = 9;
			this.repositoryItemDataSummaryType.Name = "repositoryItemDataSummaryType";
			this.repositoryItemDataSummaryType.PopupFormMinSize = new System.Drawing.Size(10, 0);
			this.repositoryItemDataSummaryType.ShowFooter = false;
			this.repositoryItemDataSummaryType.ShowHeader = false;
			this.repositoryItemDataSummaryType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repositoryItemDataSummaryType.ValueMember = "Value";
			// 
			// dataFieldDeleteButton
			// 
			this.dataFieldDeleteButton.Name = "dataFieldDeleteButton";
			resources.ApplyResources(this.dataFieldDeleteButton, "dataFieldDeleteButton");
			// 
			// repositoryItemButtonEdit3
			// 
			resources.ApplyResources(this.repositoryItemButtonEdit3, "repositoryItemButtonEdit3");
			this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
			this.repositoryItemButtonEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.repositoryItemButtonEdit3.Click += new System.EventHandler(this.RepositoryItemButtonEdit3_Click);
			// 
			// fieldList
			// 
			this.fieldList.AllowSvgImages = true;
			this.fieldList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.fieldList.DraggedNode = null;
			resources.ApplyResources(this.fieldList, "fieldList");
			this.fieldList.Name = "fieldList";
			this.fieldList.ShowParametersNode = false;
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomization = false;
			this.layoutControl.Controls.Add(this.fieldList);
			this.layoutControl.Controls.Add(this.rowFieldInfoGridControl);
			this.layoutControl.Controls.Add(this.columnFieldInfoGridControl);
			this.layoutControl.Controls.Add(this.dataFieldInfoGridControl);
			resources.ApplyResources(this.layoutControl, "layoutControl");
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(679, 161, 650, 722);
			this.layoutControl.Root = this.Root;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcGroupAvailableFields,
            this.lcGroupColumns,
            this.lcGroupRows,
            this.lcGroupData});
			this.Root.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this.Root.Name = "Root";
			columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition1.Width = 50D;
			columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition2.Width = 50D;
			this.Root.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
			rowDefinition1.Height = 50D;
			rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
			rowDefinition2.Height = 50D;
			rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
			this.Root.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.Root.Size = new System.Drawing.Size(776, 420);
			// 
			// lcGroupAvailableFields
			// 
			this.lcGroupAvailableFields.CaptionImageOptions.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 1, 1);
			this.lcGroupAvailableFields.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lcGroupAvailableFields.CaptionImageOptions.SvgImage")));
			this.lcGroupAvailableFields.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.lcGroupAvailableFields.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
			this.lcGroupAvailableFields.Location = new System.Drawing.Point(0, 0);
			this.lcGroupAvailableFields.Name = "lcGroupAvailableFields";
			this.lcGroupAvailableFields.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcGroupAvailableFields.Size = new System.Drawing.Size(383, 205);
			this.lcGroupAvailableFields.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 6, 6, 6);
			resources.ApplyResources(this.lcGroupAvailableFields, "lcGroupAvailableFields");
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.fieldList;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem4.Size = new System.Drawing.Size(370, 170);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// lcGroupColumns
			// 
			this.lcGroupColumns.CaptionImageOptions.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 1, 1);
			this.lcGroupColumns.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lcGroupColumns.CaptionImageOptions.SvgImage")));
			this.lcGroupColumns.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.lcGroupColumns.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
			this.lcGroupColumns.Location = new System.Drawing.Point(383, 0);
			this.lcGroupColumns.Name = "lcGroupColumns";
			this.lcGroupColumns.OptionsTableLayoutItem.ColumnIndex = 1;
			this.lcGroupColumns.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcGroupColumns.Size = new System.Drawing.Size(383, 205);
			this.lcGroupColumns.Spacing = new DevExpress.XtraLayout.Utils.Padding(6, 5, 6, 6);
			resources.ApplyResources(this.lcGroupColumns, "lcGroupColumns");
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.columnFieldInfoGridControl;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.OptionsTableLayoutItem.ColumnIndex = 1;
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem2.Size = new System.Drawing.Size(370, 170);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// lcGroupRows
			// 
			this.lcGroupRows.CaptionImageOptions.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 1, 1);
			this.lcGroupRows.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lcGroupRows.CaptionImageOptions.SvgImage")));
			this.lcGroupRows.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.lcGroupRows.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
			this.lcGroupRows.Location = new System.Drawing.Point(0, 205);
			this.lcGroupRows.Name = "lcGroupRows";
			this.lcGroupRows.OptionsTableLayoutItem.RowIndex = 1;
			this.lcGroupRows.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcGroupRows.Size = new System.Drawing.Size(383, 205);
			this.lcGroupRows.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 6, 6, 5);
			resources.ApplyResources(this.lcGroupRows, "lcGroupRows");
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.rowFieldInfoGridControl;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.OptionsTableLayoutItem.RowIndex = 1;
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem3.Size = new System.Drawing.Size(370, 171);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// lcGroupData
			// 
			this.lcGroupData.CaptionImageOptions.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 1, 1);
			this.lcGroupData.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lcGroupData.CaptionImageOptions.SvgImage")));
			this.lcGroupData.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.lcGroupData.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
			this.lcGroupData.Location = new System.Drawing.Point(383, 205);
			this.lcGroupData.Name = "lcGroupData";
			this.lcGroupData.OptionsTableLayoutItem.ColumnIndex = 1;
			this.lcGroupData.OptionsTableLayoutItem.RowIndex = 1;
			this.lcGroupData.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lcGroupData.Size = new System.Drawing.Size(383, 205);
			this.lcGroupData.Spacing = new DevExpress.XtraLayout.Utils.Padding(6, 5, 6, 5);
			resources.ApplyResources(this.lcGroupData, "lcGroupData");
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.dataFieldInfoGridControl;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.OptionsTableLayoutItem.ColumnIndex = 1;
			this.layoutControlItem1.OptionsTableLayoutItem.RowIndex = 1;
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem1.Size = new System.Drawing.Size(370, 171);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// ConfigureCrossTabPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "ConfigureCrossTabPageView";
			((System.ComponentModel.ISupportInitialize)(this.layoutControlBase)).EndInit();
			this.layoutControlBase.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupBase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemFinishButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemNextButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemHeaderLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemSeparatorTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemPreviousButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelBaseContent)).EndInit();
			this.panelBaseContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutItemBaseContentPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemAdditionalButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelAdditionalButtons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowFieldInfoGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRowFieldName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRowSortOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnFieldInfoGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColumnFieldName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColumnSortOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataFieldInfoGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDataFieldName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDataSummaryType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fieldList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcGroupAvailableFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcGroupColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcGroupRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcGroupData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
