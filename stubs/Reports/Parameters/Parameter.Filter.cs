/*
 * Stand-in for the reporting engine's parameter as one a filter editor can offer.
 */
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraReports.Parameters {
	public partial class Parameter : IFilterParameter {
	}
}
