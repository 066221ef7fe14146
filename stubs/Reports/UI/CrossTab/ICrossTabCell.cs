/*
 * Stand-in for the reporting engine's cell of a cross tab's grid: where it lies and how many
 * columns and rows it spans.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public interface ICrossTabCell {
		int ColumnIndex { get; set; }
		int RowIndex { get; set; }
		int ColumnSpan { get; set; }
		int RowSpan { get; set; }
	}
}
