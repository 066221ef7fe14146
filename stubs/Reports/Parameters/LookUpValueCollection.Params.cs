/*
 * Stand-in for the reporting engine's list of look-up values.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Parameters {
	public partial class LookUpValueCollection {
	}
}
