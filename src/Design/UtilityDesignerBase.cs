/*
 * Base of the designers of a report's utility components, such as styles, that are kept with the
 * report but not placed on a band.
 */
namespace DevExpress.XtraReports.Design {
	public class UtilityDesignerBase : XRComponentDesignerBase {
	}
}
