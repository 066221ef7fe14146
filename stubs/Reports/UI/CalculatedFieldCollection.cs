/*
 * Stand-in for the reporting engine's list of a report's calculated fields.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class CalculatedFieldCollection : Collection<CalculatedField> {
	}
}
