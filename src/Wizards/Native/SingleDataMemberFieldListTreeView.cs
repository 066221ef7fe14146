/*
 * Tree of the fields of one data member of a data source, for picking or dragging a single field.
 * SetDataSource lists the fields of the data member (lists expand into their own fields), with a
 * "(None)" node first when asked. Nodes carry full data members (the data member, a dot, the
 * field path); GetShortDataMember and GetFullDataMember convert between those and the paths
 * relative to the data member. A dragged node goes out as a copy under the TreeListNode format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Wizards.Native {
	public class SingleDataMemberFieldListTreeView : TreeList {
		/// <summary>
		/// AddFieldNodes expands a list field only while the path has fewer than three descriptors;
		/// with data member "Orders" (path length 1), Orders.Items and Orders.Items.X are expanded,
		/// but a list Orders.Items.X.Y is added without children.
		/// </summary>
		const int MaxListDepth = 3;
		const string NoneNodeText = "(None)";
		object dataSource;
		/// <summary>
		/// Never null: SetDataSource turns null into empty, and empty means the data source's own
		/// item properties.
		/// </summary>
		string dataMember = string.Empty;
		DataMemberListNode noneNode;
		public bool ShowParametersNode { get; set; }
		public bool AllowSvgImages { get; set; }
		public TreeListNode DraggedNode { get; set; }
		public DataMemberListNode DataMemberNode { get { return FocusedNode as DataMemberListNode; } }
		public void SetDataSource(object dataSource, string dataMember, bool addNoneNode) {
			this.dataSource = dataSource;
			this.dataMember = dataMember ?? string.Empty;
			BeginUpdate();
			// EndUpdate in finally keeps the tree from staying locked when a property lookup
			// throws.
			try {
				Nodes.Clear();
				noneNode = null;
				if(addNoneNode) {
					// The "(None)" node has an empty data member and a null Property; FindNode
					// skips nodes without a Property, so only SelectNoneNode focuses it, and
					// without this node SelectNoneNode clears the focus.
					noneNode = new DataMemberListNode(dataSource, string.Empty, null) { Text = NoneNodeText };
					Nodes.Add(noneNode);
				}
				// When any name of the data member is not found, no field nodes are added and the
				// tree holds at most the "(None)" node.
				PropertyDescriptor[] path = dataSource != null ? GetPath(this.dataMember) : null;
				if(path != null)
					AddFieldNodes(Nodes, this.dataMember, path);
			} finally {
				EndUpdate();
			}
		}
		/// <summary>
		/// Each dot-separated name is looked up case-sensitively among the item properties reached
		/// so far; an empty member gives an empty path, the root list, and empty segments from
		/// doubled dots are dropped.
		/// </summary>
		PropertyDescriptor[] GetPath(string member) {
			List<PropertyDescriptor> path = new List<PropertyDescriptor>();
			foreach(string name in member.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)) {
				PropertyDescriptor property = ListBindingHelper.GetListItemProperties(dataSource, path.ToArray()).Find(name, false);
				if(property == null)
					return null;
				path.Add(property);
			}
			return path.ToArray();
		}
		void AddFieldNodes(TreeNodeCollection nodes, string listMember, PropertyDescriptor[] path) {
			foreach(PropertyDescriptor property in ListBindingHelper.GetListItemProperties(dataSource, path)) {
				string fullMember = string.IsNullOrEmpty(listMember) ? property.Name : listMember + "." + property.Name;
				DataMemberListNode node = new DataMemberListNode(dataSource, fullMember, property);
				nodes.Add(node);
				if(IsList(property.PropertyType) && path.Length < MaxListDepth)
					AddFieldNodes(node.Nodes, fullMember, path.Concat(new[] { property }).ToArray());
			}
		}
		static bool IsList(Type type) {
			// A byte[] is an IList but is kept as a leaf field instead of being expanded.
			return type != typeof(string) && type != typeof(byte[]) && (typeof(IList).IsAssignableFrom(type) || typeof(IListSource).IsAssignableFrom(type));
		}
		public string GetShortDataMember(string fullDataMember) {
			// The dot is part of the prefix test: with data member "Orders", "Orders.Total" gives
			// "Total", while "OrdersArchive.Total" comes back unchanged.
			if(!string.IsNullOrEmpty(dataMember) && fullDataMember != null && fullDataMember.StartsWith(dataMember + "."))
				return fullDataMember.Substring(dataMember.Length + 1);
			return fullDataMember;
		}
		public string GetFullDataMember(string shortDataMember) {
			// The inverse of GetShortDataMember: with data member "Orders", "Total" gives
			// "Orders.Total"; with an empty data member the input is returned as is.
			return string.IsNullOrEmpty(dataMember) ? shortDataMember : dataMember + "." + shortDataMember;
		}
		public void SelectNoneNode() {
			FocusedNode = noneNode;
		}
		public void SelectDataMemberNode(object dataSource, string dataMember) {
			DataMemberListNode node = FindNode(Nodes, dataSource, dataMember);
			if(node != null) {
				node.EnsureVisible();
				FocusedNode = node;
			}
		}
		/// <summary>
		/// Depth-first, returning the first match; the data source is compared by reference and the
		/// data member by exact string.
		/// </summary>
		static DataMemberListNode FindNode(TreeNodeCollection nodes, object dataSource, string dataMember) {
			foreach(TreeNode item in nodes) {
				DataMemberListNode node = item as DataMemberListNode;
				if(node != null && node.DataSource == dataSource && node.DataMember == dataMember && node.Property != null)
					return node;
				DataMemberListNode child = FindNode(item.Nodes, dataSource, dataMember);
				if(child != null)
					return child;
			}
			return null;
		}
		protected override void DoDragDrop(IDragNodesProvider provider, DragDropEffects effects) {
			// Only the first dragged node is recorded, and the finally block clears it, so
			// DraggedNode is set only while the base drag runs; Copy is added to the allowed
			// effects so a target that accepts only copies can take it.
			DraggedNode = provider.DragNodes[0];
			try {
				base.DoDragDrop(provider, effects | DragDropEffects.Copy);
			} finally {
				DraggedNode = null;
			}
		}
	}
}
