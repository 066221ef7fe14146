/*
 * Stand-in for the reporting engine's band: whether the designer shows it expanded.
 */
namespace DevExpress.XtraReports.UI {
	public partial class Band {
		public bool Expanded { get; set; } = true;
	}
}
