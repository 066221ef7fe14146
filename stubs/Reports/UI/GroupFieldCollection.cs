/*
 * Stand-in for the reporting engine's collection of a group header's group fields.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class GroupFieldCollection : Collection<GroupField> {
	}
}
