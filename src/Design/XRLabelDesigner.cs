/*
 * Designer of a label.
 */
namespace DevExpress.XtraReports.Design {
	public partial class XRLabelDesigner : XRLabelDesignerBase {
	}
}
