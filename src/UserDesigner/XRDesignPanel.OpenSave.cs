/*
 * The layout file the panel's report was opened from or last saved to, where the save command
 * writes it again.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignPanel {
		internal string FileName { get; set; }
	}
}
