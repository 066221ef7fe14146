/*
 * Stand-in for the reporting engine's cross-tab modifier: lays the cells out again after a change
 * of the fields (keeping a cell of the same kind where the new layout has one, adding and removing
 * the others), removes a field, and changes a column's or row's visibility, a column's width mode,
 * a cell's place in the grid and a cell's property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabModifier {
		protected XRCrossTab CrossTab { get { return crossTab; } }
		protected static string GetCollectionName(CollectionKind collectionKind) {
			return collectionKind.ToCollectionName();
		}
		public virtual void RemoveField(CrossTabFieldBase field) {
			switch(field.CollectionKind) {
				case CollectionKind.Data:
					crossTab.DataFields.Remove((CrossTabDataField)field);
					break;
				case CollectionKind.Column:
					crossTab.ColumnFields.Remove((CrossTabColumnField)field);
					break;
				case CollectionKind.Row:
					crossTab.RowFields.Remove((CrossTabRowField)field);
					break;
			}
			RebuildCells();
		}
		protected void RebuildCells() {
			List<XRCrossTabCell> oldCells = crossTab.Cells;
			List<XRCrossTabCell> newCells = new List<XRCrossTabCell>();
			foreach(XRCrossTab.CellSlot slot in crossTab.CreateLayout()) {
				XRCrossTabCell cell = oldCells.FirstOrDefault(x => x.Kind == slot.Kind);
				if(cell != null)
					oldCells.Remove(cell);
				else {
					cell = new XRCrossTabCell();
					newCells.Add(cell);
				}
				slot.Apply(cell);
			}
			foreach(XRCrossTabCell cell in oldCells)
				RemoveCell(cell);
			AddCells(newCells);
			crossTab.UpdateBounds();
		}
		protected virtual void AddCells(List<XRCrossTabCell> cells) {
			foreach(XRCrossTabCell cell in cells)
				AddCell(cell);
		}
		public virtual void AddCell(XRCrossTabCell cell) {
			crossTab.Controls.Add(cell);
		}
		protected virtual void RemoveCell(XRCrossTabCell cell) {
			crossTab.Controls.Remove(cell);
		}
		public virtual void SetColumnAutoWidthMode(int columnIndex, AutoSizeMode value) {
			crossTab.ColumnDefinitions[columnIndex].AutoWidthMode = value;
		}
		public virtual void SetColumnVisibility(int columnIndex, bool value) {
			crossTab.ColumnDefinitions[columnIndex].Visible = value;
		}
		public virtual void SetRowVisibility(int rowIndex, bool value) {
			crossTab.RowDefinitions[rowIndex].Visible = value;
		}
		public virtual void SetCellLayout(ICrossTabCell cell, int columnIndex, int rowIndex, int columnSpan, int rowSpan) {
			cell.ColumnIndex = columnIndex;
			cell.RowIndex = rowIndex;
			cell.ColumnSpan = columnSpan;
			cell.RowSpan = rowSpan;
			crossTab.UpdateBounds();
		}
		public virtual void SetCellProperty(ICrossTabCell cell, string propName, object val) {
			TypeDescriptor.GetProperties(cell)[propName].SetValue(cell, val);
		}
	}
}
