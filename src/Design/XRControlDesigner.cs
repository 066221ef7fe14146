/*
 * Designer of a report control.
 */
namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesigner : XRControlDesignerBase {
	}
}
