/*
 * Stand-in for the reporting engine's collection of a cross tab's fields of one kind.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabFieldCollection<T> : Collection<T> where T : CrossTabFieldBase {
	}
}
