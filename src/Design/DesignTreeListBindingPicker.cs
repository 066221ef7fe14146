/*
 * Drop-down picker of a design binding as a tree: each offered data source with its lists and
 * fields under the offered member; clicking a node makes its source and member path the selected
 * binding and closes the popup it is in, and the current binding starts selected.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	class DesignTreeListBindingPicker : PopupBindingPickerBase {
		/// <summary>
		/// Fields are added at depths 0 through 3 below each root, so a self-referencing list stops
		/// expanding after four levels.
		/// </summary>
		const int MaxDepth = 4;
		/// <summary>
		/// HideSelection is false so the current binding stays highlighted while the tree lacks
		/// focus.
		/// </summary>
		readonly TreeView treeView = new TreeView() { Name = "treeView", Dock = DockStyle.Fill, HideSelection = false };
		public DesignTreeListBindingPicker() {
			Controls.Add(treeView);
			treeView.NodeMouseClick += (s, e) => {
				// A click on the expand button only toggles the node; any other click on a node
				// picks it.
				if(treeView.HitTest(e.Location).Location == TreeViewHitTestLocations.PlusMinus)
					return;
				// Every node's Tag holds its binding, so the pick is the node's source and path.
				// The popup is closed through the container control that hosts the picker, when
				// there is one.
				SelectedBinding = e.Node.Tag as DesignBinding;
				(Parent as PopupContainerControl)?.OwnerEdit?.ClosePopup();
			};
		}
		public DesignBinding SelectedBinding { get; private set; }
		protected override void Fill(Pair<object, string>[] dataSources, IServiceProvider serviceProvider, DesignBinding designBinding) {
			treeView.Nodes.Clear();
			// Selection starts as the passed binding, so closing the popup without a click keeps
			// it.
			SelectedBinding = designBinding;
			// Pairs without a source are skipped. Each pair's member labels its root and is the
			// prefix of every path beneath it.
			foreach(Pair<object, string> pair in dataSources.Where(pair => pair.First != null)) {
				string member = pair.Second ?? string.Empty;
				// The node Name holds the full member path so that Nodes.Find can locate the
				// current binding. The root's text falls back to the source's name when the member
				// is empty.
				TreeNode root = new TreeNode(member.Length > 0 ? member : GetName(pair.First)) { Name = member, Tag = new DesignBinding(pair.First, member) };
				AddFields(root.Nodes, pair.First, member, 0);
				treeView.Nodes.Add(root);
			}
			if(designBinding != null) {
				// Find, searching all children, gathers every node in all roots whose path equals
				// the binding's member. The one on the same source object, compared by reference,
				// is chosen, since different sources may share paths.
				TreeNode current = treeView.Nodes.Find(designBinding.DataMember ?? string.Empty, true).FirstOrDefault(node => ((DesignBinding)node.Tag).DataSource == designBinding.DataSource);
				if(current != null)
					treeView.SelectedNode = current;
			}
		}
		static string GetName(object dataSource) {
			// Uses the site name of a sited component first, then a DataSet's name, then the type
			// name.
			return (dataSource as IComponent)?.Site?.Name ?? (dataSource as System.Data.DataSet)?.DataSetName ?? dataSource.GetType().Name;
		}
		static PropertyDescriptorCollection GetListItemProperties(object dataSource, string member) {
			System.Collections.Generic.List<PropertyDescriptor> path = new System.Collections.Generic.List<PropertyDescriptor>();
			// Resolves each dot-separated part among the item properties at the path so far. An
			// unknown part yields an empty collection, so that branch gets no children.
			foreach(string part in member.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)) {
				PropertyDescriptor property = ListBindingHelper.GetListItemProperties(dataSource, path.ToArray()).Find(part, false);
				if(property == null)
					return PropertyDescriptorCollection.Empty;
				path.Add(property);
			}
			return ListBindingHelper.GetListItemProperties(dataSource, path.ToArray());
		}
		static void AddFields(TreeNodeCollection nodes, object dataSource, string member, int depth) {
			if(depth >= MaxDepth)
				return;
			foreach(PropertyDescriptor property in GetListItemProperties(dataSource, member)) {
				string path = member.Length == 0 ? property.Name : member + "." + property.Name;
				TreeNode node = new TreeNode(property.DisplayName) { Name = path, Tag = new DesignBinding(dataSource, path) };
				// A property whose type is a list or a list source gets its own item properties as
				// children, with the path extended, for example "Orders" then "Orders.Items".
				if(typeof(System.Collections.IList).IsAssignableFrom(property.PropertyType) || typeof(IListSource).IsAssignableFrom(property.PropertyType))
					AddFields(node.Nodes, dataSource, path, depth + 1);
				nodes.Add(node);
			}
		}
	}
}
