/*
 * Stand-in for the reporting engine's cross tab: the project's designer, its print options, the
 * names of its area styles, the pivot grid layout it was converted from, and its cell grid. The grid has a corner,
 * a header row per column field and a header column per row field, a column per data field for the
 * values and for the grand totals, and a row for the values and for the grand totals; a header of
 * an empty field collection stays as a placeholder cell whose field name can be set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRCrossTabDesigner, Designer", typeof(IDesigner))]
	public partial class XRCrossTab {
		public class CellSlot {
			public CellKind Kind;
			public CrossTabFieldBase Field;
			public int Column, Row, ColumnSpan = 1, RowSpan = 1;
			public string Text;
			public void Apply(XRCrossTabCell cell) {
				cell.Kind = Kind;
				cell.Field = Field;
				cell.ColumnIndex = Column;
				cell.RowIndex = Row;
				cell.ColumnSpan = ColumnSpan;
				cell.RowSpan = RowSpan;
				if(Text != null)
					cell.Text = Text;
			}
		}
		readonly CrossTabPrintOptions printOptions = new CrossTabPrintOptions();
		readonly List<CrossTabColumnDefinition> columnDefinitions = new List<CrossTabColumnDefinition>();
		readonly List<CrossTabRowDefinition> rowDefinitions = new List<CrossTabRowDefinition>();
		string generalStyleName, headerAreaStyleName, dataAreaStyleName, totalAreaStyleName;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CrossTabPrintOptions PrintOptions { get { return printOptions; } }
		[Browsable(false)]
		public string OriginalPivotGridLayout { get; set; }
		[Browsable(false)]
		public List<CrossTabColumnDefinition> ColumnDefinitions { get { return columnDefinitions; } }
		[Browsable(false)]
		public List<CrossTabRowDefinition> RowDefinitions { get { return rowDefinitions; } }
		[Browsable(false)]
		public string GeneralStyleName { get { return CrossTabStyles.GeneralStyle?.Name ?? generalStyleName; } set { generalStyleName = value; } }
		[Browsable(false)]
		public string HeaderAreaStyleName { get { return CrossTabStyles.HeaderAreaStyle?.Name ?? headerAreaStyleName; } set { headerAreaStyleName = value; } }
		[Browsable(false)]
		public string DataAreaStyleName { get { return CrossTabStyles.DataAreaStyle?.Name ?? dataAreaStyleName; } set { dataAreaStyleName = value; } }
		[Browsable(false)]
		public string TotalAreaStyleName { get { return CrossTabStyles.TotalAreaStyle?.Name ?? totalAreaStyleName; } set { totalAreaStyleName = value; } }
		public void ClearStyleNames() {
			generalStyleName = headerAreaStyleName = dataAreaStyleName = totalAreaStyleName = null;
			CrossTabStyles.GeneralStyle = CrossTabStyles.HeaderAreaStyle = CrossTabStyles.DataAreaStyle = CrossTabStyles.TotalAreaStyle = null;
			AllStyles.Clear();
		}
		public IEnumerable<XRControlStyle> GetAreaStyles() {
			return new[] { CrossTabStyles.GeneralStyle, CrossTabStyles.HeaderAreaStyle, CrossTabStyles.DataAreaStyle, CrossTabStyles.TotalAreaStyle }.Where(x => x != null);
		}
		public void GenerateLayout(bool keepCells) {
			if(!keepCells)
				foreach(XRCrossTabCell cell in Cells)
					Controls.Remove(cell);
			foreach(CellSlot slot in CreateLayout()) {
				XRCrossTabCell cell = new XRCrossTabCell();
				slot.Apply(cell);
				Controls.Add(cell);
			}
			UpdateBounds();
		}
		public List<CellSlot> CreateLayout() {
			int rowFieldCount = System.Math.Max(1, RowFields.Count);
			int columnFieldCount = System.Math.Max(1, ColumnFields.Count);
			int dataFieldCount = System.Math.Max(1, DataFields.Count);
			var slots = new List<CellSlot>();
			slots.Add(new CellSlot { Kind = CellKind.Corner, ColumnSpan = rowFieldCount, RowSpan = columnFieldCount, Text = string.Empty });
			for(int i = 0; i < columnFieldCount; i++)
				slots.Add(new CellSlot { Kind = CellKind.ColumnField, Field = i < ColumnFields.Count ? ColumnFields[i] : null, Column = rowFieldCount, Row = i, ColumnSpan = dataFieldCount });
			slots.Add(new CellSlot { Kind = CellKind.ColumnGrandTotal, Column = rowFieldCount + dataFieldCount, ColumnSpan = dataFieldCount, RowSpan = columnFieldCount, Text = "Grand Total" });
			for(int i = 0; i < rowFieldCount; i++)
				slots.Add(new CellSlot { Kind = CellKind.RowField, Field = i < RowFields.Count ? RowFields[i] : null, Column = i, Row = columnFieldCount });
			slots.Add(new CellSlot { Kind = CellKind.RowGrandTotal, Row = columnFieldCount + 1, ColumnSpan = rowFieldCount, Text = "Grand Total" });
			for(int i = 0; i < dataFieldCount; i++) {
				CrossTabDataField field = i < DataFields.Count ? DataFields[i] : null;
				slots.Add(new CellSlot { Kind = CellKind.DataField, Field = field, Column = rowFieldCount + i, Row = columnFieldCount });
				slots.Add(new CellSlot { Kind = CellKind.GrandTotal, Field = field, Column = rowFieldCount + dataFieldCount + i, Row = columnFieldCount });
				slots.Add(new CellSlot { Kind = CellKind.GrandTotal, Field = field, Column = rowFieldCount + i, Row = columnFieldCount + 1 });
				slots.Add(new CellSlot { Kind = CellKind.GrandTotal, Field = field, Column = rowFieldCount + dataFieldCount + i, Row = columnFieldCount + 1 });
			}
			while(columnDefinitions.Count > rowFieldCount + 2 * dataFieldCount)
				columnDefinitions.RemoveAt(columnDefinitions.Count - 1);
			while(columnDefinitions.Count < rowFieldCount + 2 * dataFieldCount)
				columnDefinitions.Add(new CrossTabColumnDefinition());
			while(rowDefinitions.Count > columnFieldCount + 2)
				rowDefinitions.RemoveAt(rowDefinitions.Count - 1);
			while(rowDefinitions.Count < columnFieldCount + 2)
				rowDefinitions.Add(new CrossTabRowDefinition());
			return slots;
		}
		public void UpdateBounds() {
			foreach(XRCrossTabCell cell in Cells) {
				float left = columnDefinitions.Take(cell.ColumnIndex).Sum(x => x.Width);
				float top = rowDefinitions.Take(cell.RowIndex).Sum(x => x.Height);
				float width = columnDefinitions.Skip(cell.ColumnIndex).Take(cell.ColumnSpan).Sum(x => x.Width);
				float height = rowDefinitions.Skip(cell.RowIndex).Take(cell.RowSpan).Sum(x => x.Height);
				cell.BoundsF = new RectangleF(left, top, width, height);
			}
			SizeF = new SizeF(columnDefinitions.Sum(x => x.Width), rowDefinitions.Sum(x => x.Height));
		}
	}
}
