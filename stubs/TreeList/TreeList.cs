/*
 * Stand-in for the suite's tree list: a tree view whose nodes are tree list nodes, with one
 * caption column, option groups, a hit test and events when the focused node and so the selection
 * change.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList {
	public partial class TreeList : TreeView {
		readonly List<TreeListColumn> columns = new List<TreeListColumn> { new TreeListColumn() };
		readonly TreeListOptions options = new TreeListOptions();
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public TreeList() {
			HideSelection = false;
		}
		public List<TreeListColumn> Columns { get { return columns; } }
		/// <summary>
		/// All four groups here are one shared object; the suite's tree list keeps a separate
		/// object for each group.
		/// </summary>
		public TreeListOptions OptionsBehavior { get { return options; } }
		public TreeListOptions OptionsFilter { get { return options; } }
		public TreeListOptions OptionsNavigation { get { return options; } }
		public TreeListOptions OptionsSelection { get { return options; } }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
		public object StateImageList { get; set; }
		public new BorderStyles BorderStyle {
			get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
			// Any style but NoBorder reads back as Default here, while the suite keeps the style
			// that was set.
			set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
		}
		public TreeListNode FocusedNode {
			get { return SelectedNode as TreeListNode; }
			set { SelectedNode = value; }
		}
		public TreeListHitInfo CalcHitInfo(Point point) {
			return new TreeListHitInfo(GetNodeAt(point) as TreeListNode);
		}
		protected override void OnAfterSelect(TreeViewEventArgs e) {
			base.OnAfterSelect(e);
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(null, e.Node as TreeListNode));
			SelectionChanged?.Invoke(this, System.EventArgs.Empty);
		}
	}
}
