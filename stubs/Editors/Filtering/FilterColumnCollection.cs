/*
 * Stand-in for the filter control's collection of columns.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Filtering {
	public partial class FilterColumnCollection : Collection<FilterColumn> {
	}
}
