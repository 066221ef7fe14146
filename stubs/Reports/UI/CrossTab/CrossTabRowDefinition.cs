/*
 * Stand-in for the reporting engine's row of a cross tab's cell grid: its height and visibility.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabRowDefinition {
		public float Height { get; set; } = 25f;
		public bool Visible { get; set; } = true;
	}
}
