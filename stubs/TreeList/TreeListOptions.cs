/*
 * Stand-in for the tree list's option groups: behavior, filter, navigation and selection.
 */
using DevExpress.Utils;

namespace DevExpress.XtraTreeList {
	public partial class TreeListOptions {
		public bool EnableFiltering { get; set; }
		public bool AllowIncrementalSearch { get; set; }
		public DefaultBoolean AllowExpandAnimation { get; set; }
		public FilterMode FilterMode { get; set; }
		public bool UseTabKey { get; set; } = true;
		public bool EnableAppearanceFocusedCell { get; set; } = true;
	}
}
