/*
 * Stand-in for the expression editor's documentation pane: categories on the left, the elements of
 * the chosen category in the middle and the focused element's description on the right. Double
 * clicking an element asks for it to be inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public partial class ExpressionDocumentationControl : XtraUserControl {
		protected readonly TreeList treeListCategories = new TreeList { Dock = DockStyle.Left, Width = 140 };
		protected readonly RichEditControl description = new RichEditControl { Dock = DockStyle.Right, Width = 200, ReadOnly = true };
		readonly Panel itemPanel = new Panel { Dock = DockStyle.Fill };
		/// <summary>
		/// In this stub the search box is never hooked to the element list, so typing in it filters
		/// nothing, unlike the library's pane, where it narrows the listed elements.
		/// </summary>
		readonly TextBox search = new TextBox { Dock = DockStyle.Top };
		protected readonly LayoutControlItem layoutItemDescription;
		protected readonly LayoutControlItem layoutItemItemList;
		protected readonly LayoutControlItem layoutItemSearch;
		readonly ListBox itemList = new ListBox { Dock = DockStyle.Fill };
		IEnumerable<FunctionInfo> functions = Enumerable.Empty<FunctionInfo>();
		ILookup<string, ItemInfoBase> items = Enumerable.Empty<ItemInfoBase>().ToLookup(x => x.Category);
		public event EventHandler<IntelliElementSelectedEventArgs> ElementSelected;
		public ExpressionDocumentationControl(IExpressionEditorColorProvider colorProvider) {
			layoutItemDescription = new LayoutControlItem(description);
			layoutItemItemList = new LayoutControlItem(itemPanel);
			layoutItemSearch = new LayoutControlItem(search);
			Controls.Add(itemPanel);
			Controls.Add(description);
			Controls.Add(treeListCategories);
			Controls.Add(search);
			treeListCategories.FocusedNodeChanged += (s, e) => {
				if(e.Node != null)
					OnTreeListCategoryChanged(e.Node.Text);
			};
			itemList.SelectedIndexChanged += (s, e) => OnItemsTreeListFocusedNodeChanged();
			itemList.DoubleClick += (s, e) => {
				if(itemList.SelectedItem is ItemInfoBase item)
					OnElementSelected(new IntelliElementSelectedEventArgs(item.InsertText));
			};
		}
		public IEnumerable<string> Categories { get { return treeListCategories.Nodes.Cast<TreeNode>().Select(n => n.Text); } }
		public List<string> ContextCategories { get; } = new List<string>();
		public virtual void Initialize(IEnumerable<FunctionInfo> functions, ILookup<string, ItemInfoBase> items) {
			this.functions = functions;
			this.items = items;
			treeListCategories.Nodes.Clear();
			foreach(string category in ContextCategories.Concat(new[] { "Functions" }).Concat(items.Select(g => g.Key)).Distinct())
				treeListCategories.Nodes.Add(new TreeListNode(category));
		}
		public void SelectCategory(string category) {
			foreach(TreeNode node in treeListCategories.Nodes)
				if(node.Text == category)
					treeListCategories.SelectedNode = node;
			OnTreeListCategoryChanged(category);
		}
		protected virtual Control GetEditForCategory(string category) {
			itemList.Items.Clear();
			IEnumerable<ItemInfoBase> list = category == "Functions" ? functions.Cast<ItemInfoBase>() : items[category];
			itemList.Items.AddRange(list.Cast<object>().ToArray());
			itemList.DisplayMember = "Name";
			return itemList;
		}
		protected virtual void OnTreeListCategoryChanged(string newCategory) {
			Control edit = GetEditForCategory(newCategory);
			itemPanel.Controls.Clear();
			if(edit != null) {
				edit.Dock = DockStyle.Fill;
				itemPanel.Controls.Add(edit);
			}
		}
		protected void OnItemsTreeListFocusedNodeChanged() {
			description.Text = (itemList.SelectedItem as ItemInfoBase)?.Description ?? string.Empty;
		}
		protected virtual void OnElementSelected(IntelliElementSelectedEventArgs e) {
			ElementSelected?.Invoke(this, e);
		}
	}
}
