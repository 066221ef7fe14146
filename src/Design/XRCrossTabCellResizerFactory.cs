/*
 * Turns new bounds of a cross-tab cell into changes of its cross tab's grid: one resizer for the
 * width (the cell's last column) and one for the height (its last row). Each raises the change of
 * the cross tab's definitions, gives the difference to the column or row (taking it from the next
 * one with UpdateOtherSize), and lays the cells out again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Design {
	public class XRCrossTabCellResizerFactory {
		/// <summary>
		/// One shared factory is exposed here; it keeps no state of its own.
		/// </summary>
		public static readonly XRCrossTabCellResizerFactory Instance = new XRCrossTabCellResizerFactory();
		public class Resizer {
			readonly XRCrossTab crossTab;
			readonly IComponentChangeService changeService;
			readonly string propertyName;
			readonly Action<float> setSize;
			readonly Func<float> getSize;
			/// <summary>
			/// The getter and setter for the next column or row are both null when no neighbour
			/// takes part in the resize.
			/// </summary>
			readonly Func<float> getNextSize;
			readonly Action<float> setNextSize;
			/// <summary>
			/// The target size is fixed when the resizer is built, while the difference is measured
			/// against the size current at Update.
			/// </summary>
			readonly float newSize;
			public Resizer(XRCrossTab crossTab, IComponentChangeService changeService, string propertyName, Func<float> getSize, Action<float> setSize, Func<float> getNextSize, Action<float> setNextSize, float newSize) {
				this.crossTab = crossTab;
				this.changeService = changeService;
				this.propertyName = propertyName;
				this.getSize = getSize;
				this.setSize = setSize;
				this.getNextSize = getNextSize;
				this.setNextSize = setNextSize;
				this.newSize = newSize;
			}
			public void Update() {
				// For example, a width of 50, a neighbour of 30 and a target of 80 give a delta of
				// 30. That delta is capped at 30 - 1 = 29, so the neighbour becomes 1 and the
				// column 79. Without a neighbour the column becomes 80, and any result below 1 is
				// raised to 1.
				float delta = newSize - getSize();
				// A difference equal to zero within the comparer's tolerance raises no
				// notifications and changes nothing.
				if(FloatsComparer.Default.FirstEqualsSecond(delta, 0))
					return;
				XRControlDesignerBase.RaiseComponentChanging(changeService, crossTab, propertyName);
				if(setNextSize != null) {
					delta = Math.Min(delta, getNextSize() - 1);
					setNextSize(getNextSize() - delta);
				}
				setSize(Math.Max(1, getSize() + delta));
				// The cells are laid out again before the changed notice, so listeners see the new
				// cell bounds.
				crossTab.UpdateBounds();
				XRControlDesignerBase.RaiseComponentChanged(changeService, crossTab, propertyName, null, null);
			}
		}
		/// <summary>
		/// With no cross tab the list is empty. The targeted column is the last one the cell spans:
		/// ColumnIndex 2 and ColumnSpan 2 give column 3. A cell 100 wide dragged to 120 adds 20 to
		/// that column alone.
		/// </summary>
		public IEnumerable<Resizer> Create(XRCrossTabCell cell, RectangleF rect, IComponentChangeService changeService, ResizeBehaviour behaviour) {
			XRCrossTab crossTab = cell.CrossTab;
			var resizers = new List<Resizer>();
			if(crossTab == null)
				return resizers;
			// Only UpdateOtherSize pairs a column or row with its next neighbour. The last column
			// or row has no neighbour, so it absorbs the whole change.
			bool other = behaviour == ResizeBehaviour.UpdateOtherSize;
			int column = cell.ColumnIndex + cell.ColumnSpan - 1;
			int row = cell.RowIndex + cell.RowSpan - 1;
			var columns = crossTab.ColumnDefinitions;
			var rows = crossTab.RowDefinitions;
			// An index beyond the definitions gets no resizer for that dimension, so the result
			// may hold one resizer or none.
			if(column < columns.Count) {
				bool hasNext = other && column + 1 < columns.Count;
				resizers.Add(new Resizer(crossTab, changeService, "ColumnDefinitions",
					() => columns[column].Width, x => columns[column].Width = x,
					hasNext ? () => columns[column + 1].Width : (Func<float>)null, hasNext ? x => columns[column + 1].Width = x : (Action<float>)null,
					columns[column].Width + rect.Width - cell.WidthF));
			}
			if(row < rows.Count) {
				bool hasNext = other && row + 1 < rows.Count;
				resizers.Add(new Resizer(crossTab, changeService, "RowDefinitions",
					() => rows[row].Height, x => rows[row].Height = x,
					hasNext ? () => rows[row + 1].Height : (Func<float>)null, hasNext ? x => rows[row + 1].Height = x : (Action<float>)null,
					rows[row].Height + rect.Height - cell.HeightF));
			}
			return resizers;
		}
	}
}
