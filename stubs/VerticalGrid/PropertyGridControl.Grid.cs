/*
 * Stand-in for the vertical grid library's property grid: classic or Office look, a handler that
 * may replace the rows' descriptors, tabs (Office look) that each show their field names, a find
 * panel or a search box filtering rows by caption, rows announced as added, rows of expandable
 * properties whose expand button shows their sub-property rows, a row menu with Reset raised on a
 * right click of a row, custom drawing of row bricks and value cells, hit testing and tooltips,
 * and the services of its service provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Localization;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace DevExpress.XtraVerticalGrid {
	public partial class PropertyGridControl : IServiceProvider, ISearchControlClient {
		const int TabHeight = 24;
		const int LevelIndent = 12;
		readonly HashSet<string> expandedFieldNames = new HashSet<string>();
		readonly TabCollection tabs = new TabCollection();
		readonly List<BaseRow> rowObjects = new List<BaseRow>();
		readonly BaseViewInfo viewInfo;
		readonly FindPanel findPanel = new FindPanel() { Visible = false };
		PropertyGridView activeViewType;
		Tab selectedTab;
		bool retrieving;
		string searchText = string.Empty;
		public PropertyGridControl() {
			viewInfo = new BaseViewInfo(this);
			OptionsFind.Changed += (s, e) => {
				findPanel.Visible = OptionsFind.Visibility == FindPanelVisibility.Always;
				Invalidate();
			};
			findPanel.FindTextChanged += (s, e) => RetrieveFields();
			findPanel.VisibleChanged += (s, e) => UpdateViewInfo();
			Controls.Add(findPanel);
		}
		public IServiceProvider ServiceProvider { get; set; }
		public void ApplyFindFilter(string filter) {
			searchText = filter ?? string.Empty;
			RetrieveFields();
		}
		public object GetService(Type serviceType) {
			return ServiceProvider?.GetService(serviceType);
		}
		public ToolTipController ToolTipController { get; set; }
		public PGridOptionsView OptionsView { get; } = new PGridOptionsView();
		public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
		public FindOptions OptionsFind { get; } = new FindOptions();
		public BaseViewInfo ViewInfo { get { return viewInfo; } }
		/// <summary>
		/// Always null in this stub, unlike the library's grid, which returns the in-place editor
		/// while a cell is being edited.
		/// </summary>
		public BaseEdit ActiveEditor { get { return null; } }
		public TabCollection Tabs { get { return tabs; } }
		public PropertyGridView ActiveViewType {
			get { return activeViewType; }
			set {
				if(activeViewType == value)
					return;
				activeViewType = value;
				ActiveViewTypeChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		public bool IsClassic { get { return ActiveViewType == PropertyGridView.Classic; } }
		public Tab SelectedTab {
			get { return selectedTab; }
			set {
				if(selectedTab == value)
					return;
				Tab oldTab = selectedTab;
				selectedTab = value;
				SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(oldTab, value));
				RetrieveFields();
			}
		}
		public event EventHandler ActiveViewTypeChanged;
		public event SelectedTabChangedEventHandler SelectedTabChanged;
		public event CustomPropertyDescriptorsEventHandler CustomPropertyDescriptors;
		public event PopupMenuShowingEventHandler RowBrickMenuShowing;
		public event CustomDrawRowBrickEventHandler CustomDrawRowBrick;
		public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;
		public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;
		public event RowChangedEventHandler RowChanged;
		bool ShowTabs { get { return ActiveViewType == PropertyGridView.Office && tabs.Any(tab => tab.Visible); } }
		protected override int RowsTop { get { return (findPanel.Visible ? findPanel.Height : 0) + (ShowTabs ? TabHeight : 0); } }
		public IList<BaseRow> RowObjects { get { return rowObjects; } }
		public PropertyDescriptor GetPropertyDescriptor(BaseRow row) {
			return row?.Descriptor;
		}
		PropertyDescriptorCollection FilterRowProperties(object instance, object source, PropertyDescriptorCollection properties) {
			var args = new CustomPropertyDescriptorsEventArgs(new RowEditorContext(this, null, instance), source, properties);
			CustomPropertyDescriptors?.Invoke(this, args);
			IEnumerable<PropertyDescriptor> result = (args.Properties ?? PropertyDescriptorCollection.Empty).Cast<PropertyDescriptor>();
			// Any sort other than NoSort, Categorized included, only orders rows by display name
			// here; the library groups categorized rows under category rows.
			if(OptionsBehavior.PropertySort != PropertySort.NoSort)
				result = result.OrderBy(property => property.DisplayName, StringComparer.OrdinalIgnoreCase);
			if(ShowTabs && selectedTab != null && source == instance) {
				FieldNameCollection fieldNames = selectedTab.FieldNames ?? new FieldNameCollection();
				result = result.Where(property => fieldNames.Contains(property.Name) || fieldNames.Contains(property.Name + ".*"));
			}
			string findText = findPanel.Visible ? findPanel.FindText : searchText;
			if(!string.IsNullOrEmpty(findText) && source == instance)
				result = result.Where(property => property.DisplayName.IndexOf(findText, StringComparison.OrdinalIgnoreCase) >= 0);
			return new PropertyDescriptorCollection(result.ToArray());
		}
		public override void RetrieveFields() {
			if(retrieving)
				return;
			retrieving = true;
			try {
				rowObjects.Clear();
				base.RetrieveFields();
				PropertyDescriptor[] properties = Rows.ToArray();
				Rows.Clear();
				AddRows(null, properties);
				UpdateViewInfo();
			} finally {
				retrieving = false;
			}
		}
		void AddRows(BaseRow parent, IEnumerable<PropertyDescriptor> properties) {
			foreach(PropertyDescriptor property in properties) {
				string fieldName = parent == null ? property.Name : parent.Properties.FieldName + "." + property.Name;
				BaseRow row = property.Converter != null && property.Converter.GetPropertiesSupported() ? (BaseRow)new PGridContainerEditorRow(property, fieldName) : new PGridEditorRow(property, fieldName);
				row.ParentRow = parent;
				// Rows are only announced as added, each time the rows are rebuilt; the library
				// also raises RowChanged when a row's own properties change.
				RowChanged?.Invoke(this, new RowChangedEventArgs(row, RowChangeTypeEnum.Add));
				if(!row.Visible)
					continue;
				var editArgs = new GetCustomRowCellEditEventArgs(row, null);
				CustomRecordCellEdit?.Invoke(this, editArgs);
				// The chosen RepositoryItem is only stored here and later read for a border
				// colour, while the library uses it as the cell's editor.
				row.Properties.RowEdit = editArgs.RepositoryItem;
				Rows.Add(property);
				rowObjects.Add(row);
				object owner = GetRowOwner(row, SelectedObject);
				object value = expandedFieldNames.Contains(fieldName) ? property.GetValue(owner) : null;
				if(value != null)
					AddRows(row, FilterRowProperties(SelectedObjects.Length == 1 ? SelectedObject : SelectedObjects, value, property.Converter.GetProperties(new RowEditorContext(this, property, owner), value)).Cast<PropertyDescriptor>().Where(child => child.IsBrowsable));
			}
		}
		object GetRowOwner(BaseRow row, object selected) {
			return row.ParentRow == null ? selected : row.ParentRow.Descriptor.GetValue(GetRowOwner(row.ParentRow, selected));
		}
		protected override int GetRowIndent(int index) {
			return index < rowObjects.Count ? (rowObjects[index].Properties.FieldName.Count(c => c == '.') + 1) * LevelIndent : 0;
		}
		protected override void OnTopRowChanged() {
			UpdateViewInfo();
			base.OnTopRowChanged();
		}
		void UpdateViewInfo() {
			viewInfo.RowInfos.Clear();
			UpdateScrollBar();
			int captionWidth = RowsWidth / 2;
			for(int i = TopRowIndex; i < rowObjects.Count; i++) {
				Rectangle caption = new Rectangle(0, RowsTop + (i - TopRowIndex) * RowPixels, captionWidth, RowPixels);
				Rectangle value = new Rectangle(captionWidth, caption.Y, RowsWidth - captionWidth, RowPixels);
				viewInfo.RowInfos[rowObjects[i]] = rowObjects[i] is PGridContainerEditorRow ? new PGridContainerEditorRowViewInfo(caption, value) : new BaseRowViewInfo(caption, value);
			}
			viewInfo.IsReady = true;
		}
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			UpdateViewInfo();
		}
		IEnumerable<KeyValuePair<Tab, Rectangle>> GetTabBounds() {
			if(!ShowTabs)
				yield break;
			int x = 0;
			int top = findPanel.Visible ? findPanel.Height : 0;
			foreach(Tab tab in tabs.Where(tab => tab.Visible)) {
				int width = TextRenderer.MeasureText(tab.Caption, Font).Width + 12;
				yield return new KeyValuePair<Tab, Rectangle>(tab, new Rectangle(x, top, width, TabHeight));
				x += width;
			}
		}
		public VGridHitInfo CalcHitInfo(Point point) {
			VGridHitInfo hitInfo = new VGridHitInfo();
			foreach(var tab in GetTabBounds())
				if(tab.Value.Contains(point)) {
					hitInfo.HitInfoType = HitInfoTypeEnum.TabCaption;
					hitInfo.Tab = tab.Key;
					return hitInfo;
				}
			foreach(var info in viewInfo.RowInfos) {
				if(info.Value.CaptionBounds.Contains(point) || info.Value.ValueBounds.Contains(point)) {
					hitInfo.Row = info.Key;
					hitInfo.HitInfoType = info.Value.ValueBounds.Contains(point) ? HitInfoTypeEnum.Value : HitInfoTypeEnum.Row;
					return hitInfo;
				}
			}
			return hitInfo;
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			VGridHitInfo hitInfo = CalcHitInfo(e.Location);
			if(e.Button == MouseButtons.Left && hitInfo.HitInfoType == HitInfoTypeEnum.TabCaption && hitInfo.Tab.Enabled)
				SelectedTab = hitInfo.Tab;
			else if(e.Button == MouseButtons.Left && hitInfo.Row is PGridContainerEditorRow && e.X < GetRowIndent(rowObjects.IndexOf(hitInfo.Row))) {
				if(!expandedFieldNames.Remove(hitInfo.Row.Properties.FieldName))
					expandedFieldNames.Add(hitInfo.Row.Properties.FieldName);
				RetrieveFields();
			}
			else if(e.Button == MouseButtons.Right && hitInfo.Row != null)
				ShowRowBrickMenu(hitInfo.Row, e.Location);
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			ToolTipController?.ShowInfo(this, e.Location);
		}
		internal DXPopupMenu ShowRowBrickMenu(BaseRow row, Point location) {
			DXPopupMenu menu = new DXPopupMenu();
			PropertyDescriptor property = row.Descriptor;
			DXMenuItem reset = new DXMenuItem(VGridLocalizer.Active.GetLocalizedString(VGridStringId.ResetPropertyMenuItem), (s, e) => {
				foreach(object selected in SelectedObjects)
					if(property.CanResetValue(selected))
						property.ResetValue(selected);
				RetrieveFields();
			});
			reset.Enabled = SelectedObjects.Any(selected => property.CanResetValue(selected));
			menu.Items.Add(reset);
			RowBrickMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(row, menu));
			menu.ShowPopup(this, location);
			return menu;
		}
		protected override void OnRowPainted(PaintEventArgs e, int index, Rectangle captionBounds, Rectangle valueBounds) {
			if(index >= rowObjects.Count)
				return;
			BaseRow row = rowObjects[index];
			using(GraphicsCache cache = new GraphicsCache(e.Graphics)) {
				if(row is PGridContainerEditorRow) {
					Rectangle button = new Rectangle(GetRowIndent(index) - LevelIndent + 2, captionBounds.Y + (captionBounds.Height - 9) / 2, 8, 8);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, button);
					e.Graphics.DrawLine(SystemPens.ControlText, button.X + 2, button.Y + 4, button.Right - 2, button.Y + 4);
					if(!expandedFieldNames.Contains(row.Properties.FieldName))
						e.Graphics.DrawLine(SystemPens.ControlText, button.X + 4, button.Y + 2, button.X + 4, button.Bottom - 2);
				}
				if(OptionsView.ShowRowBrick == DefaultBoolean.True) {
					Rectangle brick = new Rectangle(captionBounds.Right - 12, captionBounds.Y + (captionBounds.Height - 8) / 2, 8, 8);
					Action defaultDraw = () => e.Graphics.DrawRectangle(SystemPens.ControlDark, brick);
					var brickArgs = new CustomDrawRowBrickEventArgs(row, cache, brick, new RowBrickInfo(), defaultDraw);
					CustomDrawRowBrick?.Invoke(this, brickArgs);
					if(!brickArgs.Handled)
						defaultDraw();
				}
				RepositoryItem item = row.Properties.RowEdit ?? new RepositoryItem();
				CustomDrawRowValueCell?.Invoke(this, new CustomDrawRowValueCellEventArgs(row, cache, valueBounds, item));
				if(!item.Appearance.BorderColor.IsEmpty)
					using(Pen pen = new Pen(item.Appearance.BorderColor))
						e.Graphics.DrawRectangle(pen, Rectangle.Inflate(valueBounds, -1, -1));
			}
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			foreach(var tab in GetTabBounds()) {
				if(tab.Key == selectedTab)
					e.Graphics.FillRectangle(SystemBrushes.ControlLight, tab.Value);
				TextRenderer.DrawText(e.Graphics, tab.Key.Caption, Font, tab.Value, tab.Key.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}
	}
}
