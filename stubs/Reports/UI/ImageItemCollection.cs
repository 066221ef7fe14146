/*
 * Stand-in for the reporting engine's list of a report's image resources.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class ImageItemCollection : Collection<ImageItem> {
	}
}
