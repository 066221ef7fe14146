/*
 * Stand-in for the reporting engine's report control: the resolution its sizes are given in.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public float Dpi { get; set; } = 100;
	}
}
