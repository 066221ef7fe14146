/*
 * Stand-in for the reporting engine's parameter that holds one end of a range parameter.
 */
namespace DevExpress.XtraReports.Parameters {
	public partial class RangeBoundaryParameter : Parameter {
	}
}
