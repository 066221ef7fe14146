/*
 * Stand-in for the reporting engine's group header band: the summary its groups are sorted by,
 * edited in the designer by the project's group sorting summary editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class GroupHeaderBand {
		readonly XRGroupSortingSummary sortingSummary = new XRGroupSortingSummary();
		[Editor("DevExpress.XtraReports.Design.XRGroupSortingSummaryUIEditor, Designer", typeof(UITypeEditor))]
		public XRGroupSortingSummary SortingSummary { get { return sortingSummary; } }
	}
}
