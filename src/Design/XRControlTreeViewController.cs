/*
 * Fills a captured tree with the report's controls, from a given root control or the report
 * being edited, after subclasses filter and order them, and picks a control: choosing a node
 * makes its control the edit value unless an EditValueChanging handler cancels, and then closes
 * the drop-down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design.Tools;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design {
	class XRControlTreeViewController : TreeListController {
		protected readonly IServiceProvider serviceProvider;
		/// <summary>
		/// The context is set by Start and read by GetRoot to find the designer host and the edited
		/// instance.
		/// </summary>
		protected ITypeDescriptorContext context;
		readonly XRControl rootControl;
		/// <summary>
		/// The editor service is set by Start. Before Start it is null, so CloseDropDown does
		/// nothing.
		/// </summary>
		IWindowsFormsEditorService editorService;
		public XRControlTreeViewController(IServiceProvider serviceProvider) : this(serviceProvider, null) {
		}
		public XRControlTreeViewController(IServiceProvider serviceProvider, XRControl rootControl) {
			this.serviceProvider = serviceProvider;
			this.rootControl = rootControl;
		}
		/// <summary>
		/// When true, FillNodes puts a "(none)" node first. That node has no Tag, so choosing it
		/// sets EditValue to null.
		/// </summary>
		public bool AddNoneNode { get; set; } = true;
		public XRControl EditValue { get; private set; }
		public event CancelEventHandler EditValueChanging;
		/// <summary>
		/// Start only fills nodes if a tree list is already captured, because FillNodes returns at
		/// once when TreeList is null.
		/// </summary>
		public void Start(ITypeDescriptorContext context, IWindowsFormsEditorService editorService, XRControl editValue) {
			this.context = context;
			this.editorService = editorService;
			EditValue = editValue;
			FillNodes();
		}
		/// <summary>
		/// The click handler is attached on capture and detached in OnTreeListReleasing, so clicks
		/// reach SelectNode only while the tree is held.
		/// </summary>
		protected override void OnTreeListCaptured() {
			TreeList.NodeMouseClick += OnNodeMouseClick;
		}
		protected override void OnTreeListReleasing() {
			TreeList.NodeMouseClick -= OnNodeMouseClick;
		}
		XRControl GetRoot() {
			if(rootControl != null)
				return rootControl;
			// The host is looked up through the context first and the service provider second. The
			// root is the explicit rootControl, then the edited control's RootReport, then the
			// host's root component.
			var host = (context?.GetService(typeof(IDesignerHost)) ?? serviceProvider?.GetService(typeof(IDesignerHost))) as IDesignerHost;
			return (context?.Instance as XRControl)?.RootReport ?? host?.RootComponent as XRControl;
		}
		void FillNodes() {
			if(TreeList == null)
				return;
			// Clearing first keeps a repeated Start from adding the nodes twice.
			TreeList.Nodes.Clear();
			if(AddNoneNode)
				TreeList.Nodes.Add(new TreeListNode("(none)"));
			XRControl root = GetRoot();
			if(root == null)
				return;
			var rootNode = new TreeListNode(root.Name) { Tag = root };
			TreeList.Nodes.Add(rootNode);
			AddNodes(rootNode.Nodes, root);
			rootNode.Expand();
			// FindNode never matches a null EditValue, not even the "(none)" node, so a null value
			// leaves no node selected.
			TreeList.SelectedNode = FindNode(TreeList.Nodes, EditValue);
		}
		void AddNodes(TreeNodeCollection nodes, XRControl parent) {
			// The children are copied into a new list, so FilterComponents may remove items and
			// the comparer may reorder them without touching ChildControls. Recursion then builds
			// each subtree depth first.
			List<XRControl> items = parent.ChildControls.ToList();
			FilterComponents(items);
			IComparer<XRControl> comparer = GetComparer();
			if(comparer != null)
				items.Sort(comparer);
			foreach(XRControl control in items) {
				var node = new TreeListNode(control.Name) { Tag = control };
				nodes.Add(node);
				AddNodes(node.Nodes, control);
			}
		}
		/// <summary>
		/// The search is pre-order and returns the first node whose Tag is the control.
		/// </summary>
		static TreeNode FindNode(TreeNodeCollection nodes, XRControl control) {
			foreach(TreeNode node in nodes) {
				if(control != null && node.Tag == control)
					return node;
				TreeNode found = FindNode(node.Nodes, control);
				if(found != null)
					return found;
			}
			return null;
		}
		protected virtual void FilterComponents(List<XRControl> items) {
		}
		protected virtual IComparer<XRControl> GetComparer() {
			return null;
		}
		void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
			SelectNode(e.Node);
		}
		internal void SelectNode(TreeNode node) {
			XRControl oldValue = EditValue;
			// EditValue is set before the event is raised so handlers can inspect the new value. A
			// cancel restores the old value and leaves the drop-down open.
			EditValue = node?.Tag as XRControl;
			var args = new CancelEventArgs();
			EditValueChanging?.Invoke(this, args);
			if(args.Cancel) {
				EditValue = oldValue;
				return;
			}
			CloseDropDown();
		}
		protected virtual void CloseDropDown() {
			editorService?.CloseDropDown();
		}
	}
}
