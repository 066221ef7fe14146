/*
 * The report explorer: a tree of the report in the attached design panel (the report, its bands,
 * their controls, its styles and formatting rules). Choosing a node selects its component in the
 * designer, and the node of the designer's primary selection is chosen in turn; a node's component
 * is dragged to the design view; the tree follows components added, removed, renamed and moved.
 * A right click on a node chooses it and shows the designer's report explorer menu for it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	/// <summary>
	/// A TreeView whose nodes each keep their component in Tag; FillNodes rebuilds the whole tree
	/// rather than patching it.
	/// </summary>
	[ToolboxItem(false)]
	public class XRDesignReportExplorer : TreeView, IDesignControl {
		XRDesignPanel xrDesignPanel;
		ISelectionService selectionService;
		IComponentChangeService changeService;
		/// <summary>
		/// Set while one side pushes a selection to the other. Clicking a node makes OnAfterSelect
		/// replace the designer's selection, and the SelectionChanged that follows returns early
		/// instead of setting SelectedNode again.
		/// </summary>
		bool updatingSelection;
		public XRDesignReportExplorer() {
			// Keeps the chosen node highlighted while the focus is in the design view.
			HideSelection = false;
		}
		[DefaultValue(null)]
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				if(xrDesignPanel == value)
					return;
				if(xrDesignPanel != null) {
					xrDesignPanel.Activated -= OnPanelActivated;
					xrDesignPanel.Deactivated -= OnPanelDeactivated;
				}
				// Drops the old services' handlers and clears the tree before the new panel is
				// taken. Bind then subscribes to the new panel, or leaves the tree empty for null.
				Unbind();
				xrDesignPanel = value;
				if(xrDesignPanel != null) {
					xrDesignPanel.Activated += OnPanelActivated;
					xrDesignPanel.Deactivated += OnPanelDeactivated;
				}
				Bind();
			}
		}
		void OnPanelActivated(object sender, EventArgs e) {
			Bind();
		}
		void OnPanelDeactivated(object sender, EventArgs e) {
			Unbind();
		}
		void Bind() {
			// Unbind comes first so that calling Bind again, from the setter and then from
			// Activated, never subscribes a handler twice.
			Unbind();
			if(xrDesignPanel == null || xrDesignPanel.Report == null)
				return;
			selectionService = xrDesignPanel.GetService<ISelectionService>();
			changeService = xrDesignPanel.GetService<IComponentChangeService>();
			if(selectionService != null)
				selectionService.SelectionChanged += OnSelectionChanged;
			if(changeService != null) {
				changeService.ComponentAdded += OnComponentListChanged;
				changeService.ComponentRemoved += OnComponentListChanged;
				changeService.ComponentRename += OnComponentRename;
				changeService.ComponentChanged += OnComponentChanged;
			}
			FillNodes();
		}
		void Unbind() {
			if(selectionService != null)
				selectionService.SelectionChanged -= OnSelectionChanged;
			if(changeService != null) {
				changeService.ComponentAdded -= OnComponentListChanged;
				changeService.ComponentRemoved -= OnComponentListChanged;
				changeService.ComponentRename -= OnComponentRename;
				changeService.ComponentChanged -= OnComponentChanged;
			}
			selectionService = null;
			changeService = null;
			Nodes.Clear();
		}
		void OnComponentListChanged(object sender, ComponentEventArgs e) {
			FillNodes();
		}
		void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
			// Only changes that can alter the tree's shape rebuild it. A null Member means the
			// changed member is not named, so the tree is rebuilt to be sure.
			if(e.Member == null || e.Member.Name == "Controls" || e.Member.Name == "Bands" || e.Member.Name == "StyleSheet" || e.Member.Name == "FormattingRuleSheet")
				FillNodes();
		}
		void OnComponentRename(object sender, ComponentRenameEventArgs e) {
			// A rename patches the text of the matching node; a component with no node is ignored.
			TreeNode node = FindNode(Nodes, e.Component);
			if(node != null)
				node.Text = e.NewName;
		}
		void FillNodes() {
			BeginUpdate();
			try {
				Nodes.Clear();
				if(xrDesignPanel != null && xrDesignPanel.Report != null)
					Nodes.Add(CreateNode(xrDesignPanel.Report));
				ExpandAll();
			} finally {
				EndUpdate();
			}
			// The rebuild discards the chosen node, so the node of the primary selection is chosen
			// again.
			OnSelectionChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Recursive: a report's children are its bands, and any other control's children are its
		/// Controls. Only an XtraReport gets the Styles and Formatting Rules nodes. Those two have
		/// no Tag, so choosing one leaves the designer's selection alone and neither can be
		/// dragged; a right click records their Name instead.
		/// </summary>
		static TreeNode CreateNode(XRControl control) {
			TreeNode node = new TreeNode(control.Name) { Tag = control };
			IEnumerable children = control is XtraReportBase report ? (IEnumerable)report.Bands : control.Controls;
			foreach(XRControl child in children)
				node.Nodes.Add(CreateNode(child));
			if(control is XtraReport root) {
				node.Nodes.Add(new TreeNode("Styles", root.StyleSheet.Select(x => new TreeNode(x.Name) { Tag = x }).ToArray()) { Name = "StyleSheet" });
				node.Nodes.Add(new TreeNode("Formatting Rules", root.FormattingRuleSheet.Select(x => new TreeNode(x.Name) { Tag = x }).ToArray()) { Name = "FormattingRuleSheet" });
			}
			return node;
		}
		/// <summary>
		/// Searches depth-first, each node before its children, matching by reference; returns the
		/// first match or null.
		/// </summary>
		static TreeNode FindNode(TreeNodeCollection nodes, object component) {
			foreach(TreeNode node in nodes) {
				if(node.Tag == component)
					return node;
				TreeNode found = FindNode(node.Nodes, component);
				if(found != null)
					return found;
			}
			return null;
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			if(selectionService == null || updatingSelection)
				return;
			TreeNode node = FindNode(Nodes, selectionService.PrimarySelection);
			// A component with no node leaves the chosen node as it is. Setting SelectedNode
			// raises AfterSelect, which the flag makes a no-op.
			if(node != null && node != SelectedNode) {
				updatingSelection = true;
				try {
					SelectedNode = node;
				} finally {
					updatingSelection = false;
				}
			}
		}
		protected override void OnAfterSelect(TreeViewEventArgs e) {
			base.OnAfterSelect(e);
			if(updatingSelection || selectionService == null || e.Node == null || e.Node.Tag == null)
				return;
			updatingSelection = true;
			try {
				selectionService.SetSelectedComponents(new object[] { e.Node.Tag }, SelectionTypes.Replace);
			} finally {
				updatingSelection = false;
			}
		}
		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e) {
			base.OnNodeMouseClick(e);
			if(e.Button != MouseButtons.Right || xrDesignPanel == null)
				return;
			// Choosing the node first selects its component in the designer before the menu opens.
			SelectedNode = e.Node;
			// Records the clicked node's component, or a group node's Name, in the panel's
			// dictionary service; nothing is recorded when that service is missing.
			xrDesignPanel.GetService<IDictionaryService>()?.SetValue("ReportExplorerNode", e.Node.Tag ?? e.Node.Name);
			// The click location is in client coordinates, while the menu is shown at screen
			// coordinates.
			Point point = PointToScreen(e.Location);
			xrDesignPanel.GetService<IMenuCommandService>()?.ShowContextMenu(MenuCommandServiceCommands.ReportExplorerMenu, point.X, point.Y);
		}
		protected override void OnItemDrag(ItemDragEventArgs e) {
			base.OnItemDrag(e);
			object component = ((TreeNode)e.Item).Tag;
			if(component != null)
				DoDragDrop(new DataObject("XR_ReportExplorerData", component), DragDropEffects.Copy | DragDropEffects.Move);
		}
		protected override void Dispose(bool disposing) {
			// Setting the panel to null unhooks the panel's events and the services' handlers, so
			// they no longer hold this control.
			if(disposing)
				XRDesignPanel = null;
			base.Dispose(disposing);
		}
	}
}
