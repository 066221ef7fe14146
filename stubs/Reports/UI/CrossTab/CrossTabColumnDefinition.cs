/*
 * Stand-in for the reporting engine's column of a cross tab's cell grid: its width, visibility and
 * how its width follows the content.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabColumnDefinition {
		public float Width { get; set; } = 100f;
		public bool Visible { get; set; } = true;
		public AutoSizeMode AutoWidthMode { get; set; }
	}
}
