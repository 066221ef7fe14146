/*
 * Drop-down tree of a data source's lists and fields. Start builds the nodes for a data source,
 * rooted at the list of the data member when the source has it, and marks the current field;
 * picking a field, or a list left without fields under the top node, closes the drop-down, and
 * EndFieldNamePicker returns its name relative to the data member the picker was started with.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public partial class PopupFieldNamePicker : UserControl, IPopupFieldNamePicker {
		/// <summary>
		/// AddChildNodes starts at depth 0 and skips list properties once depth reaches this value,
		/// so lists nest at most four levels below the data source node. A list property found at
		/// depth 4 gets no node at all, while plain fields at that depth still do.
		/// </summary>
		const int MaxListDepth = 4;
		/// <summary>
		/// Each node sits in the TreeListNodes collection and also carries what the WinForms tree
		/// shows. DataMember is the dotted path from the data source, for example "Orders.Amount",
		/// and it is compared with currentDataMember both to mark a node and to ignore picks of it.
		/// </summary>
		class FieldNode : TreeListNode, INode {
			readonly List<FieldNode> childNodes = new List<FieldNode>();
			public FieldNode(int id, string text, string dataMember, bool isDataSource, bool isList) : base(id) {
				Text = text;
				DataMember = dataMember;
				IsDataSourceNode = isDataSource;
				IsList = isList;
			}
			public string Text { get; }
			public bool IsEmpty { get { return false; } }
			public bool IsDataSourceNode { get; }
			public bool IsDataMemberNode { get { return !IsDataSourceNode; } }
			public bool IsList { get; }
			public string DataMember { get; }
			public IList ChildNodes { get { return childNodes; } }
			public IEnumerable<FieldNode> Children { get { return childNodes; } }
		}
		/// <summary>
		/// HideSelection is false so that the marked current field stays highlighted while the tree
		/// has no focus.
		/// </summary>
		readonly TreeView treeView = new TreeView() { Name = "treeView", Dock = DockStyle.Fill, HideSelection = false };
		readonly TreeListNodes nodes = new TreeListNodes();
		IWindowsFormsEditorService editorService;
		/// <summary>
		/// dataMember is the base member given to Start, and EndFieldNamePicker strips it from the
		/// result. currentDataMember is the full path of the current value. pickedDataMember stays
		/// null until a valid node is selected.
		/// </summary>
		string dataMember;
		string currentDataMember;
		string pickedDataMember;
		/// <summary>
		/// loading is true while FillTree runs, so that selecting the current node there is not
		/// taken as a pick.
		/// </summary>
		bool loading;
		int nextId;
		public PopupFieldNamePicker() {
			Height = 250;
			Controls.Add(treeView);
			treeView.AfterSelect += OnAfterSelect;
		}
		public TreeListNodes Nodes { get { return nodes; } }
		public bool FieldNameSelected { get; private set; }
		/// <summary>
		/// Every call rebuilds the nodes from scratch and resets the pick. The tree is filled now
		/// if the control is visible; otherwise OnVisibleChanged fills it when the drop-down shows.
		/// </summary>
		public void Start(IServiceProvider provider, object dataSource, string dataMember, object value, Control containerControl) {
			editorService = provider != null ? provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService : null;
			this.dataMember = dataMember ?? string.Empty;
			// For example, dataMember "Orders" and value "Amount" give "Orders.Amount". A null,
			// empty or non-string value gives null, which no node matches, so nothing is marked.
			currentDataMember = Combine(this.dataMember, value as string);
			pickedDataMember = null;
			FieldNameSelected = false;
			nextId = 0;
			nodes.Clear();
			if(dataSource != null) {
				// The root's empty DataMember makes its children's paths the bare property names.
				FieldNode root = new FieldNode(nextId++, GetDataSourceName(dataSource), string.Empty, true, true);
				AddChildNodes(root, dataSource, new PropertyDescriptor[0], 0);
				// When the data member names a list found in the tree, that list node becomes the
				// only top node; otherwise the whole source is. Node paths stay full either way,
				// so they still match currentDataMember.
				nodes.Add(FindListNode(root, this.dataMember) ?? root);
			}
			if(Visible)
				FillTree();
		}
		/// <summary>
		/// The prefix is stripped: dataMember "Orders" and pick "Orders.Amount" return "Amount". A
		/// pick outside that prefix is returned whole, and no pick returns null. Because the state
		/// is cleared, a second call returns null.
		/// </summary>
		public string EndFieldNamePicker() {
			string result = pickedDataMember;
			if(!string.IsNullOrEmpty(dataMember) && result != null && result.StartsWith(dataMember + "."))
				result = result.Substring(dataMember.Length + 1);
			FieldNameSelected = false;
			pickedDataMember = null;
			editorService = null;
			return result;
		}
		/// <summary>
		/// Only list children are searched, and the search descends into the first one whose path
		/// is a dotted prefix. For example, "Orders.Details" passes through "Orders" to
		/// "Orders.Details". An empty member returns null, so Start keeps the root.
		/// </summary>
		static FieldNode FindListNode(FieldNode node, string dataMember) {
			if(dataMember.Length == 0)
				return null;
			foreach(FieldNode child in node.Children) {
				if(!child.IsList)
					continue;
				if(child.DataMember == dataMember)
					return child;
				if(dataMember.StartsWith(child.DataMember + "."))
					return FindListNode(child, dataMember);
			}
			return null;
		}
		static string Combine(string dataMember, string fieldName) {
			if(string.IsNullOrEmpty(fieldName))
				return null;
			return string.IsNullOrEmpty(dataMember) ? fieldName : dataMember + "." + fieldName;
		}
		/// <summary>
		/// The site name is preferred, then a DataSet's name, then the type name.
		/// </summary>
		static string GetDataSourceName(object dataSource) {
			IComponent component = dataSource as IComponent;
			if(component != null && component.Site != null)
				return component.Site.Name;
			return dataSource is System.Data.DataSet dataSet ? dataSet.DataSetName : dataSource.GetType().Name;
		}
		/// <summary>
		/// GetListItemProperties with the chain of list properties in path yields the item
		/// properties of that nested list. Each child gets its own copied path array, so siblings
		/// do not share one. A node is added to its parent only after its own subtree is built.
		/// </summary>
		void AddChildNodes(FieldNode parent, object dataSource, PropertyDescriptor[] path, int depth) {
			PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(dataSource, path);
			foreach(PropertyDescriptor property in properties) {
				// Any property whose type is an IList or an IListSource counts as a list and is
				// expanded; every other property is a field leaf.
				bool isList = typeof(IList).IsAssignableFrom(property.PropertyType) || typeof(IListSource).IsAssignableFrom(property.PropertyType);
				if(isList && depth >= MaxListDepth)
					continue;
				string member = string.IsNullOrEmpty(parent.DataMember) ? property.Name : parent.DataMember + "." + property.Name;
				FieldNode node = new FieldNode(nextId++, property.DisplayName, member, false, isList);
				if(isList) {
					PropertyDescriptor[] childPath = new PropertyDescriptor[path.Length + 1];
					path.CopyTo(childPath, 0);
					childPath[path.Length] = property;
					AddChildNodes(node, dataSource, childPath, depth + 1);
				}
				parent.ChildNodes.Add(node);
			}
		}
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			if(Visible)
				FillTree();
		}
		void FillTree() {
			loading = true;
			try {
				// The flag is reset in finally, so a failure while building nodes does not leave
				// later selections ignored.
				treeView.BeginUpdate();
				treeView.Nodes.Clear();
				foreach(TreeListNode node in nodes)
					if(node is FieldNode fieldNode)
						treeView.Nodes.Add(CreateTreeNode(fieldNode));
				treeView.EndUpdate();
			} finally {
				loading = false;
			}
		}
		TreeNode CreateTreeNode(FieldNode node) {
			TreeNode treeNode = new TreeNode(node.Text) { Tag = node, Name = node.DataMember };
			foreach(FieldNode child in node.Children)
				treeNode.Nodes.Add(CreateTreeNode(child));
			// A matching node is selected while loading is still true, and EnsureVisible expands
			// its ancestors so it can be seen.
			if(node.DataMember == currentDataMember) {
				treeView.SelectedNode = treeNode;
				treeNode.EnsureVisible();
			}
			return treeNode;
		}
		void OnAfterSelect(object sender, TreeViewEventArgs e) {
			FieldNode node = e.Node != null ? e.Node.Tag as FieldNode : null;
			// && binds tighter than ||, so a list node is ignored when it is a top node or has
			// children. A list below the top node that has no fields can still be picked.
			if(loading || node == null || node.DataMember == currentDataMember || node.IsDataSourceNode || node.IsList && (e.Node.Parent == null || node.ChildNodes.Count > 0))
				return;
			pickedDataMember = node.DataMember;
			FieldNameSelected = true;
			if(editorService != null)
				editorService.CloseDropDown();
		}
	}
}
