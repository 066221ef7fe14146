/*
 * Adds nothing of its own; every behavior comes from XRLabelDesigner.
 */
namespace DevExpress.XtraReports.Design {
	public class XRCharacterCombDesigner : XRLabelDesigner {
	}
}
