/*
 * Report lifecycle states from opening to closing, and the delegate for state events.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public enum ReportState { None, Opening, Opened, Changed, Saved, Closing }
	public delegate void ReportStateEventHandler(object sender, ReportStateEventArgs e);
}
