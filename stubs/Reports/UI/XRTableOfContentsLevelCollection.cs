/*
 * Stand-in for the reporting engine's collection of the levels of a table of contents.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRTableOfContentsLevelCollection : Collection<XRTableOfContentsLevel> {
	}
}
