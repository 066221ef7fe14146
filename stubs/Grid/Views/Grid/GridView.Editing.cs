/*
 * Stand-in for the grid library's grid view: its options, its columns shown in the grid control
 * (all of the data source's fields while it has none), the rows of the grid control's data
 * source reached by row handle (the row's index), and in-place editing. A click on a cell opens
 * the column's editor after ShowingEditor and CustomRowCellEdit; CloseEditor writes the editor's
 * value back to the row when it was changed, then hides the editor and its popup, as deleting a
 * row does. Cells are painted through CustomDrawCell first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid {
	public partial class GridView {
		public const int InvalidRowHandle = int.MinValue;
		GridControl gridControl;
		public GridView() {
			columns = new GridColumnCollection(this);
		}
		public GridControl GridControl {
			get { return gridControl; }
			set {
				if(gridControl == value)
					return;
				if(gridControl != null) {
					gridControl.CellClick -= OnCellClick;
					gridControl.CellPainting -= OnCellPainting;
				}
				gridControl = value;
				if(gridControl != null) {
					gridControl.CellClick += OnCellClick;
					gridControl.CellPainting += OnCellPainting;
					if(gridControl.MainView != this)
						gridControl.MainView = this;
				}
				SyncColumns();
			}
		}
		public BorderStyles BorderStyle { get; set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		/// <summary>
		/// All seven option groups share one class that only stores values, unlike the library's
		/// separate option classes; nothing here reads them, so Editable set to false still lets a
		/// click open an editor, whereas the library blocks editing.
		/// </summary>
		public GridOptions OptionsBehavior { get; } = new GridOptions();
		public GridOptions OptionsCustomization { get; } = new GridOptions();
		public GridOptions OptionsFilter { get; } = new GridOptions();
		public GridOptions OptionsMenu { get; } = new GridOptions();
		public GridOptions OptionsNavigation { get; } = new GridOptions();
		public GridOptions OptionsSelection { get; } = new GridOptions();
		public GridOptions OptionsView { get; } = new GridOptions();
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		public event CancelEventHandler ShowingEditor;
		public BaseEdit ActiveEditor { get; private set; }
		bool editorModified;
		protected override void OnEndInit() {
			SyncColumns();
		}
		internal void SyncColumns() {
			if(gridControl == null)
				return;
			gridControl.Columns.Clear();
			gridControl.AutoGenerateColumns = columns.Count == 0;
			foreach(GridColumn column in columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex < 0 ? int.MaxValue : x.VisibleIndex)) {
				gridControl.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = column.FieldName ?? string.Empty, HeaderText = column.Caption ?? column.FieldName, Name = column.Name ?? column.FieldName, Tag = column, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			}
		}
		IList DataList {
			get { return gridControl != null && gridControl.DataSource != null ? ListBindingHelper.GetList(gridControl.DataSource, gridControl.DataMember) as IList : null; }
		}
		public int RowCount { get { return DataList != null ? DataList.Count : 0; } }
		public int FocusedRowHandle {
			get { return gridControl != null && gridControl.CurrentCell != null ? gridControl.CurrentCell.RowIndex : InvalidRowHandle; }
			set {
				if(gridControl != null && value >= 0 && value < gridControl.Rows.Count)
					gridControl.CurrentCell = gridControl.Rows[value].Cells[gridControl.CurrentCell != null ? gridControl.CurrentCell.ColumnIndex : 0];
			}
		}
		public GridColumn FocusedColumn {
			get { return gridControl != null && gridControl.CurrentCell != null ? gridControl.CurrentCell.OwningColumn.Tag as GridColumn : null; }
			set {
				DataGridViewColumn column = gridControl != null ? gridControl.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == value) : null;
				if(column != null && gridControl.Rows.Count > 0)
					gridControl.CurrentCell = gridControl.Rows[Math.Max(0, gridControl.CurrentCell != null ? gridControl.CurrentCell.RowIndex : 0)].Cells[column.Index];
			}
		}
		/// <summary>
		/// A row handle here is the row's index in the data source list; in the library, handles
		/// follow the view's sorting and grouping and can differ from that index.
		/// </summary>
		public object GetRow(int rowHandle) {
			IList list = DataList;
			return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
		}
		public object GetRowCellValue(int rowHandle, string fieldName) {
			object row = GetRow(rowHandle);
			PropertyDescriptor property = row != null ? TypeDescriptor.GetProperties(row)[fieldName] : null;
			return property != null ? property.GetValue(row) : null;
		}
		/// <summary>
		/// Writes through the row's property descriptor and refreshes without raising
		/// CellValueChanged, unlike the library, where this call raises that event.
		/// </summary>
		public void SetRowCellValue(int rowHandle, string fieldName, object value) {
			object row = GetRow(rowHandle);
			PropertyDescriptor property = row != null ? TypeDescriptor.GetProperties(row)[fieldName] : null;
			if(property == null)
				return;
			property.SetValue(row, value);
			RefreshData();
		}
		public void DeleteRow(int rowHandle) {
			HideEditor();
			IList list = DataList;
			if(list != null && rowHandle >= 0 && rowHandle < list.Count)
				list.RemoveAt(rowHandle);
		}
		public override void RefreshData() {
			if(gridControl == null)
				return;
			CurrencyManager manager = gridControl.DataSource != null ? gridControl.BindingContext[gridControl.DataSource, gridControl.DataMember] as CurrencyManager : null;
			if(manager != null)
				manager.Refresh();
			gridControl.Invalidate();
		}
		RepositoryItem GetCellRepositoryItem(int rowHandle, GridColumn column) {
			CustomRowCellEditEventArgs args = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
			CustomRowCellEdit?.Invoke(this, args);
			return args.RepositoryItem;
		}
		public void ShowEditor() {
			CloseEditor();
			GridColumn column = FocusedColumn;
			int rowHandle = FocusedRowHandle;
			if(column == null || rowHandle < 0)
				return;
			CancelEventArgs showing = new CancelEventArgs();
			ShowingEditor?.Invoke(this, showing);
			if(showing.Cancel)
				return;
			RepositoryItem item = GetCellRepositoryItem(rowHandle, column);
			if(item == null)
				return;
			BaseEdit editor = item.CreateEditor();
			editor.Properties.Assign(item);
			editor.Click += (s, e) => item.RaiseClick(editor, e);
			if(!string.IsNullOrEmpty(column.FieldName))
				editor.EditValue = GetRowCellValue(rowHandle, column.FieldName);
			editorModified = false;
			editor.EditValueChanged += (s, e) => editorModified = true;
			editor.Bounds = gridControl.GetCellDisplayRectangle(gridControl.CurrentCell.ColumnIndex, rowHandle, false);
			gridControl.Controls.Add(editor);
			ActiveEditor = editor;
		}
		/// <summary>
		/// Writes the edited value without raising any editor validation events, unlike the
		/// library, which validates the editor before it posts the value.
		/// </summary>
		public void CloseEditor() {
			BaseEdit editor = ActiveEditor;
			GridColumn column = FocusedColumn;
			if(editor != null && editorModified && column != null && !string.IsNullOrEmpty(column.FieldName))
				SetRowCellValue(FocusedRowHandle, column.FieldName, editor.EditValue);
			HideEditor();
		}
		public void HideEditor() {
			BaseEdit editor = ActiveEditor;
			if(editor == null)
				return;
			ActiveEditor = null;
			PopupContainerEdit popupEdit = editor as PopupContainerEdit;
			if(popupEdit != null)
				popupEdit.ClosePopup();
			gridControl.Controls.Remove(editor);
			editor.Dispose();
		}
		void OnCellClick(object sender, DataGridViewCellEventArgs e) {
			if(e.RowIndex >= 0 && e.ColumnIndex >= 0)
				ShowEditor();
		}
		void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			if(e.RowIndex < 0 || e.ColumnIndex < 0 || CustomDrawCell == null)
				return;
			GridColumn column = gridControl.Columns[e.ColumnIndex].Tag as GridColumn;
			if(column == null)
				return;
			e.PaintBackground(e.ClipBounds, false);
			RepositoryItem item = GetCellRepositoryItem(e.RowIndex, column);
			RepositoryItemButtonEdit buttonItem = item as RepositoryItemButtonEdit;
			BaseEditViewInfo viewInfo = buttonItem != null ? new ButtonEditViewInfo(buttonItem) : null;
			AppearanceObject appearance = new AppearanceObject() { ForeColor = e.CellStyle.ForeColor, BackColor = e.CellStyle.BackColor };
			RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, appearance, e.RowIndex, column, new GridCellInfo(viewInfo));
			CustomDrawCell(this, args);
			e.Handled = args.Handled;
		}
		public partial class GridOptions {
			public DefaultBoolean AllowAddRows { get; set; }
			public DefaultBoolean AllowDeleteRows { get; set; }
			public GridEditingMode EditingMode { get; set; }
			public bool Editable { get; set; } = true;
			public bool AllowColumnMoving { get; set; } = true;
			public bool AllowColumnResizing { get; set; } = true;
			public bool AllowFilter { get; set; } = true;
			public bool AllowGroup { get; set; } = true;
			public bool AllowSort { get; set; } = true;
			public bool AllowFilterEditor { get; set; } = true;
			public bool EnableColumnMenu { get; set; } = true;
			public bool EnableGroupPanelMenu { get; set; } = true;
			public bool AutoFocusNewRow { get; set; }
			public bool UseTabKey { get; set; } = true;
			public bool EnableAppearanceFocusedCell { get; set; } = true;
			public GridBestFitMode BestFitMode { get; set; }
			public NewItemRowPosition NewItemRowPosition { get; set; }
			public bool RowAutoHeight { get; set; }
			public ShowButtonModeEnum ShowButtonMode { get; set; }
			public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
			public bool ShowGroupPanel { get; set; } = true;
			public bool ShowIndicator { get; set; } = true;
		}
	}
}
