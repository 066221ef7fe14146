/*
 * Designer of a label.
 */
namespace DevExpress.XtraReports.Design {
	public class XRLabelDesigner : XRLabelDesignerBase {
	}
}
