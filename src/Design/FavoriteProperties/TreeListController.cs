/*
 * Fills a multi-select tree list with one row per component type, shown under its display name
 * with its toolbox image and ordered with reports first, then bands, then toolbox controls.
 * Selection changes are forwarded through the controller's own event. Once the tree list loads,
 * the row for InitialType is focused, so InitialType has to be set before that load.
 */
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.Design.FavoriteProperties {
	class TreeListController {
		#region members
		TreeList treeList;
		List<ComponentPresenter> dataSource;
		#endregion //members
		public event EventHandler SelectionChanged;
		public Type InitialType { get; set; }
		/// <summary>
		/// Maps the selected nodes back to their presenters, evaluated anew on every read.
		/// </summary>
		public IEnumerable<ComponentPresenter> Selection { get { return treeList.Selection.Select(x => GetPresenterByNode(x)); } }
		public TreeListController(TreeList treeList, Type[] controlTypes) {
			this.treeList = treeList;
			treeList.OptionsSelection.MultiSelect = true;
			treeList.OptionsSelection.KeepSelectedOnClick = false;
			TreeListColumn column = new TreeListColumn() {
				Caption = "treeListColumn1",
				FieldName = "Name",
				Name = "treeListColumn1",
				SortOrder = System.Windows.Forms.SortOrder.None,
				Visible = true,
				VisibleIndex = 0
			};
			treeList.Columns.Add(column);
			treeList.StateImageList = UserDesigner.Native.ReportObjectImageStorage.ImageCollection;
			treeList.GetStateImage += new GetStateImageEventHandler(treeList_GetStateImage);
			treeList.SelectionChanged += new EventHandler(treeList_SelectionChanged);
			treeList.Load += new EventHandler(treeList_Load);
			// Types are sorted once here; the column has no sort order, so rows keep this order.
			dataSource = new List<ComponentPresenter>(SortTypes(controlTypes).Select(x => new ComponentPresenter(x)));
			treeList.DataSource = dataSource;
		}
		static IEnumerable<Type> SortTypes(IEnumerable<Type> source) {
			return source.OrderBy(x => GetSortKey(x));
		}
		/// <summary>
		/// Worked keys: a report gets 0, a band its weight from Band.GetWeightByType, a control
		/// with subcategory 2 and position 3 gets 1000 + 2*10 + 3 = 1023, and a type without the
		/// attribute gets 2000 and lands last.
		/// </summary>
		static int GetSortKey(Type type) {
			if(typeof(DevExpress.XtraReports.UI.XtraReport).IsAssignableFrom(type))
				return 0;
			if(typeof(DevExpress.XtraReports.UI.Band).IsAssignableFrom(type))
				return DevExpress.XtraReports.UI.Band.GetWeightByType(type);
			XRToolboxSubcategoryAttribute attribute = TypeDescriptor.GetAttributes(type)[typeof(XRToolboxSubcategoryAttribute)] as XRToolboxSubcategoryAttribute;
			return attribute == null ? 2000 : (1000 + attribute.Subcategory * 10 + attribute.Position);
		}
		void treeList_SelectionChanged(object sender, EventArgs e) {
			if(SelectionChanged != null) SelectionChanged(sender, e);
		}
		void treeList_Load(object sender, EventArgs e) {
			if(InitialType == null)
				return;
			// Takes the node whose ID equals the type's index in the data source; focus is left
			// alone when no such node is found.
			int index = dataSource.FindIndex(x => x.ComponentType == InitialType);
			TreeListNode node = treeList.FindNodeByID(index);
			if(node != null)
				treeList.SetFocusedNode(node);
		}
		void treeList_GetStateImage(object sender, GetStateImageEventArgs e) {
			ComponentPresenter presenter = GetPresenterByNode(e.Node);
			if(presenter != null) {
				e.NodeImageIndex = UserDesigner.Native.ReportObjectImageStorage.GetImageIndex(presenter.ComponentType);
			}
		}
		ComponentPresenter GetPresenterByNode(TreeListNode node) {
			if(node == null)
				return null;
			return (ComponentPresenter)treeList.GetDataRecordByNode(node);
		}
	}
	/// <summary>
	/// Row record for the tree list; its Name is what the single column, bound by field name,
	/// displays.
	/// </summary>
	class ComponentPresenter {
		public string Name { get; private set; }
		public Type ComponentType { get; private set; }
		public ComponentPresenter(Type compType) {
			// A DisplayNameAttribute overrides the shown name; otherwise the bare type name is
			// used.
			DisplayNameAttribute attribute = TypeDescriptor.GetAttributes(compType)[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
			Name = attribute != null && !attribute.IsDefaultAttribute() ? attribute.DisplayName : compType.Name;
			ComponentType = compType;
		}
	}
}
