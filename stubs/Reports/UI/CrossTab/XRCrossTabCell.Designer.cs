/*
 * Stand-in for the reporting engine's cross-tab cell: the project's designer, its place in the cross tab's grid, and the
 * visibility and width mode of its column and row.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;

namespace DevExpress.XtraReports.UI.CrossTab {
	[Designer("DevExpress.XtraReports.Design.XRCrossTabCellDesigner, Designer", typeof(IDesigner))]
	public partial class XRCrossTabCell : ICrossTabCell {
		[Browsable(false)]
		public int ColumnIndex { get; set; }
		[Browsable(false)]
		public int RowIndex { get; set; }
		[Browsable(false)]
		public int ColumnSpan { get; set; } = 1;
		[Browsable(false)]
		public int RowSpan { get; set; } = 1;
		[Browsable(false)]
		public bool ColumnVisible { get { return ColumnDefinition?.Visible ?? true; } }
		[Browsable(false)]
		public bool RowVisible { get { return RowDefinition?.Visible ?? true; } }
		[Browsable(false)]
		public AutoSizeMode ColumnAutoWidthMode { get { return ColumnDefinition?.AutoWidthMode ?? AutoSizeMode.None; } }
		CrossTabColumnDefinition ColumnDefinition {
			get { return CrossTab != null && ColumnIndex < CrossTab.ColumnDefinitions.Count ? CrossTab.ColumnDefinitions[ColumnIndex] : null; }
		}
		CrossTabRowDefinition RowDefinition {
			get { return CrossTab != null && RowIndex < CrossTab.RowDefinitions.Count ? CrossTab.RowDefinitions[RowIndex] : null; }
		}
		public T GetField<T>() where T : CrossTabFieldBase {
			return Fields.OfType<T>().FirstOrDefault();
		}
	}
}
