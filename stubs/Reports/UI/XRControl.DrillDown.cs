/*
 * Stand-in for the reporting engine's report control: its bookmark, whether that makes it a target
 * of document navigation, the control whose bookmark is its parent in the document map (picked by
 * the project's parent-bookmark editor), and whether it holds nested controls.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public string Bookmark { get; set; } = string.Empty;
		[Browsable(false)]
		public bool IsNavigateTarget { get { return !string.IsNullOrEmpty(Bookmark); } }
		[Editor("DevExpress.XtraReports.Design.ParentBookmarkEditor, Designer", typeof(UITypeEditor))]
		public XRControl BookmarkParent { get; set; }
		[Browsable(false)]
		public bool HasChildren { get { return Controls.Count > 0; } }
	}
}
