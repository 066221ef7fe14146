/*
 * Stand-in for the reporting engine's label: a field dropped on it binds to its text.
 */
namespace DevExpress.XtraReports.UI {
	[DefaultBindableProperty("Text")]
	public partial class XRLabel {
	}
}
