/*
 * Stand-in for the suite's tree list bound to a list of records: a node per record (its id the
 * record's index) under the node of the record its parent field names (by the key field), sorted
 * by a column and filtered by the row filter event, rebuilt when the list changes unless reloading
 * is locked. Nodes are renamed in
 * place through the validating and hidden editor events and dropped onto other nodes, which makes
 * the dragged record a child of the target's. A left press focuses the node under it, as does a
 * right one where the selection options say so. Nodes are not rebuilt while it is being initialized.
 * The state image event picks each node's image from the state image collection, which the tree
 * view shows (a vector image as a blank placeholder, since this stand-in draws none).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList {
	public partial class TreeList : ISupportInitialize {
		object dataSource;
		int reloadLock;
		public TreeList(object ignore) : this() {
		}
		/// <summary>
		/// All three option groups are one object in this stub, so a setting made through one shows
		/// through the others, unlike the suite's separate option objects.
		/// </summary>
		public TreeListOptions OptionsDragAndDrop { get { return options; } }
		public TreeListOptions OptionsView { get { return options; } }
		public TreeListOptions OptionsMenu { get { return options; } }
		public string KeyFieldName { get; set; } = "ID";
		public string ParentFieldName { get; set; } = "ParentID";
		public TreeListNode PressedNode { get; private set; }
		/// <summary>
		/// Selection holds just the focused node in this stub, and that is null when none is
		/// focused, unlike the suite's tree list, which can select many nodes.
		/// </summary>
		public TreeListNode[] Selection { get { return new[] { FocusedNode }; } }
		public TreeListNodesIterator NodesIterator { get { return new TreeListNodesIterator(this); } }
		public event GetStateImageEventHandler GetStateImage;
		public event CustomRowFilterEventHandler CustomRowFilter;
		public event CompareNodeValuesEventHandler CompareNodeValues;
		public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;
		public event AfterDropNodeEventHandler AfterDropNode;
		public new event NodeEventHandler AfterExpand;
		public new event NodeEventHandler AfterCollapse;
		public event EventHandler Load;
		public event EventHandler SelectionChanged;
		public event EventHandler HiddenEditor;
		public event BaseContainerValidateEditorEventHandler ValidatingEditor;
		public object DataSource {
			get { return dataSource; }
			set {
				if(dataSource is IBindingList)
					((IBindingList)dataSource).ListChanged -= OnListChanged;
				dataSource = value;
				if(dataSource is IBindingList)
					((IBindingList)dataSource).ListChanged += OnListChanged;
				ReloadNodes();
			}
		}
		/// <summary>
		/// Each node shows a single field as its text in this stub, rather than one cell per
		/// visible column as in the suite's tree list.
		/// </summary>
		TreeListColumn DisplayColumn { get { return Columns.FirstOrDefault(x => x.Visible && x.FieldName != null) ?? Columns.FirstOrDefault(x => x.FieldName != null); } }
		void ISupportInitialize.BeginInit() {
			LockReloadNodes();
		}
		void ISupportInitialize.EndInit() {
			UnlockReloadNodes();
		}
		public void SetFocusedNode(TreeListNode node) {
			FocusedNode = node;
		}
		public TreeListNode FindNodeByID(int id) {
			return AllNodes(Nodes).FirstOrDefault(x => x.Id == id);
		}
		public object GetDataRecordByNode(TreeListNode node) {
			return node != null ? node.Record : null;
		}
		public new TreeListNode GetNodeAt(int x, int y) {
			return base.GetNodeAt(x, y) as TreeListNode;
		}
		public void LockReloadNodes() {
			reloadLock++;
		}
		public void UnlockReloadNodes() {
			if(reloadLock > 0 && --reloadLock == 0)
				ReloadNodes();
		}
		public void ShowEditor() {
			if(FocusedNode == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly)
				return;
			LabelEdit = true;
			FocusedNode.BeginEdit();
		}
		void OnListChanged(object sender, ListChangedEventArgs e) {
			if(reloadLock == 0)
				ReloadNodes();
		}
		void ReloadNodes() {
			List<object> records = dataSource is IList ? ((IList)dataSource).Cast<object>().ToList() : new List<object>();
			HashSet<object> expanded = new HashSet<object>(AllNodes(Nodes).Where(x => x.IsExpanded).Select(x => x.Record));
			object focused = GetDataRecordByNode(FocusedNode);
			BeginUpdate();
			try {
				Nodes.Clear();
				List<TreeListNode> nodes = records.Select((record, index) => CreateNode(record, index)).ToList();
				Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
				foreach(TreeListNode node in nodes) {
					object key = node.GetValue(KeyFieldName);
					if(key != null && !byKey.ContainsKey(key))
						byKey.Add(key, node);
				}
				foreach(IGrouping<TreeListNode, TreeListNode> group in nodes.GroupBy(x => GetParentNode(x, byKey))) {
					List<TreeListNode> children = group.ToList();
					children.Sort(CompareNodes);
					foreach(TreeListNode child in children)
						(group.Key != null ? group.Key.Nodes : Nodes).Add(child);
				}
				foreach(TreeListNode node in AllNodes(Nodes).ToList()) {
					CustomRowFilterEventArgs filterArgs = new CustomRowFilterEventArgs(node);
					CustomRowFilter?.Invoke(this, filterArgs);
					if(filterArgs.Handled && !filterArgs.Visible && node.TreeView != null)
						node.Remove();
				}
				foreach(TreeListNode node in AllNodes(Nodes)) {
					GetStateImageEventArgs imageArgs = new GetStateImageEventArgs(node);
					GetStateImage?.Invoke(this, imageArgs);
					node.StateImageIndex = imageArgs.NodeImageIndex;
					RaiseNodeCellStyle(node);
					if(expanded.Contains(node.Record))
						node.Expand();
				}
				UpdateStateImages();
				FocusedNode = AllNodes(Nodes).FirstOrDefault(x => x.Record == focused && focused != null);
			} finally {
				EndUpdate();
			}
		}
		void UpdateStateImages() {
			IList images = StateImageList is ImageCollection ? (IList)((ImageCollection)StateImageList).Images : StateImageList as IList;
			if(images == null)
				return;
			if(base.StateImageList == null)
				base.StateImageList = new ImageList();
			for(int i = base.StateImageList.Images.Count; i < images.Count; i++)
				base.StateImageList.Images.Add(images[i] as Image ?? new Bitmap(16, 16));
		}
		TreeListNode CreateNode(object record, int index) {
			TreeListNode node = new TreeListNode(index) { Record = record };
			TreeListColumn column = DisplayColumn;
			node.Text = Convert.ToString(column != null ? node.GetValue(column.FieldName) : record);
			return node;
		}
		TreeListNode GetParentNode(TreeListNode node, Dictionary<object, TreeListNode> byKey) {
			object parentKey = node.GetValue(ParentFieldName);
			TreeListNode parent;
			return parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != node ? parent : null;
		}
		int CompareNodes(TreeListNode node1, TreeListNode node2) {
			// Only the first column with a sort order counts in this stub, while the suite's tree
			// list sorts by every sorted column in turn.
			TreeListColumn column = Columns.FirstOrDefault(x => x.SortOrder != SortOrder.None);
			if(column == null)
				return 0;
			int result = Comparer.Default.Compare(node1.GetValue(column.FieldName), node2.GetValue(column.FieldName));
			if(column.SortMode == XtraGrid.ColumnSortMode.Custom) {
				CompareNodeValuesEventArgs args = new CompareNodeValuesEventArgs(node1, node2, column, result);
				CompareNodeValues?.Invoke(this, args);
				result = args.Result;
			}
			return column.SortOrder == SortOrder.Descending ? -result : result;
		}
		static IEnumerable<TreeListNode> AllNodes(TreeNodeCollection nodes) {
			foreach(TreeListNode node in nodes.OfType<TreeListNode>()) {
				yield return node;
				foreach(TreeListNode child in AllNodes(node.Nodes))
					yield return child;
			}
		}
		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			Load?.Invoke(this, EventArgs.Empty);
		}
		protected override void OnAfterExpand(TreeViewEventArgs e) {
			base.OnAfterExpand(e);
			AfterExpand?.Invoke(this, new NodeEventArgs(e.Node as TreeListNode));
		}
		protected override void OnAfterCollapse(TreeViewEventArgs e) {
			base.OnAfterCollapse(e);
			AfterCollapse?.Invoke(this, new NodeEventArgs(e.Node as TreeListNode));
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			PressedNode = GetNodeAt(e.X, e.Y);
			if(PressedNode != null && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right && OptionsSelection.SelectNodesOnRightClick))
				FocusedNode = PressedNode;
			base.OnMouseDown(e);
		}
		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e) {
			base.OnBeforeLabelEdit(e);
			if(!OptionsBehavior.Editable || OptionsBehavior.ReadOnly)
				e.CancelEdit = true;
		}
		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e) {
			base.OnAfterLabelEdit(e);
			LabelEdit = false;
			TreeListNode node = e.Node as TreeListNode;
			if(e.Label != null && node != null) {
				e.CancelEdit = true;
				BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(e.Label);
				ValidatingEditor?.Invoke(this, args);
				if(!args.Valid) {
					LabelEdit = true;
					node.BeginEdit();
					return;
				}
				TreeListColumn column = DisplayColumn;
				PropertyDescriptor property = column != null ? TypeDescriptor.GetProperties(node.Record)[column.FieldName] : null;
				if(property != null)
					property.SetValue(node.Record, args.Value);
				node.Text = Convert.ToString(args.Value);
			}
			HiddenEditor?.Invoke(this, EventArgs.Empty);
		}
		protected override void OnItemDrag(ItemDragEventArgs e) {
			base.OnItemDrag(e);
			TreeListNode node = e.Item as TreeListNode;
			if(node != null && OptionsDragAndDrop.DragNodesMode != DragNodesMode.None)
				DoDragDrop(new DragNodesProvider(node), DragDropEffects.Move);
		}
		protected virtual void DoDragDrop(IDragNodesProvider provider, DragDropEffects effects) {
			DataObject data = new DataObject();
			// Only the first dragged node goes into the data, so even Multiple mode drags a single
			// node in this stub.
			data.SetData(typeof(TreeListNode), provider.DragNodes[0]);
			DoDragDrop(data, effects);
		}
		protected override void OnDragOver(DragEventArgs e) {
			base.OnDragOver(e);
			TreeListNode node = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
			if(node == null || node.TreeView != this)
				return;
			CalcNodeDragImageIndexEventArgs args = new CalcNodeDragImageIndexEventArgs(node, e);
			CalcNodeDragImageIndex?.Invoke(this, args);
			if(args.ImageIndex == -1)
				e.Effect = DragDropEffects.None;
		}
		protected override void OnDragDrop(DragEventArgs e) {
			base.OnDragDrop(e);
			DXDragEventArgs args = e.GetDXDragEventArgs(this);
			if(e.Effect == DragDropEffects.None || args.Node == null || args.TargetNode == null || args.Node.TreeView != this)
				return;
			object record = args.Node.Record;
			object target = args.TargetNode.Record;
			PropertyDescriptor parentProperty = TypeDescriptor.GetProperties(record)[ParentFieldName];
			if(parentProperty == null)
				return;
			parentProperty.SetValue(record, args.TargetNode.GetValue(KeyFieldName));
			if(reloadLock == 0)
				ReloadNodes();
			TreeListNode dropped = AllNodes(Nodes).FirstOrDefault(x => x.Record == record);
			TreeListNode destination = AllNodes(Nodes).FirstOrDefault(x => x.Record == target);
			AfterDropNode?.Invoke(this, new AfterDropNodeEventArgs(dropped ?? args.Node, destination ?? args.TargetNode));
		}
		class DragNodesProvider : IDragNodesProvider {
			public DragNodesProvider(TreeListNode node) {
				DragNodes = new[] { node };
			}
			public IList<TreeListNode> DragNodes { get; }
		}
	}
}
