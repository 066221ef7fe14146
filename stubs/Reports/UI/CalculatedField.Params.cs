/*
 * Stand-in for the reporting engine's calculated field: a named expression over a data member.
 */
using System.ComponentModel;
using DevExpress.Data;

namespace DevExpress.XtraReports.UI {
	public partial class CalculatedField {
	}
}
