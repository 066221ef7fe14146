/*
 * The report bands dialog: a tree of the report's bands, sub-bands and nested reports beside a
 * property grid for the selected band, with buttons that add a band from a menu, remove the
 * selected band and move it up or down. Its presenter keeps the tree in step with the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// The form is only the view: the presenter made in the constructor drives the tree, buttons
	/// and property grid through the events and setters below.
	/// </summary>
	public class BandCollectionEditorForm : Form, IBandCollectionEditorView {
		readonly TreeList treeList = new TreeList();
		readonly PropertyGrid propertyGrid = new PropertyGrid();
		readonly Button buttonAdd = new Button();
		readonly Button buttonRemove = new Button();
		readonly Button buttonUp = new Button();
		readonly Button buttonDown = new Button();
		readonly Button buttonClose = new Button();
		readonly IServiceProvider serviceProvider;
		BandCollection editValue;
		XtraContextMenu popupMenu;
		public event EventHandler EditValueChanged;
		/// <summary>
		/// The four button events pass subscriptions straight on to each button's Click, so
		/// handlers get the button, not the form, as sender.
		/// </summary>
		public event EventHandler ButtonAddClick {
			add { buttonAdd.Click += value; }
			remove { buttonAdd.Click -= value; }
		}
		public event EventHandler ButtonUpClick {
			add { buttonUp.Click += value; }
			remove { buttonUp.Click -= value; }
		}
		public event EventHandler ButtonDownClick {
			add { buttonDown.Click += value; }
			remove { buttonDown.Click -= value; }
		}
		public event EventHandler ButtonRemoveClick {
			add { buttonRemove.Click += value; }
			remove { buttonRemove.Click -= value; }
		}
		/// <summary>
		/// Raised from the tree's own focus change only when a node is focused, never for a null
		/// node.
		/// </summary>
		public event NodeEventHandler FocusedNodeChanged;
		public event PropertyValueChangedEventHandler PropertyValueChanged;
		public event GetCustomNodeCellStyleEventHandler NodeCellStyle {
			add { treeList.NodeCellStyle += value; }
			remove { treeList.NodeCellStyle -= value; }
		}
		public BandCollectionEditorForm(IServiceProvider serviceProvider) {
			this.serviceProvider = serviceProvider;
			InitializeComponent();
			// InitializeComponent runs first so the tree's columns and the forwarding handlers are
			// in place before the presenter starts working with the view.
			new BandCollectionEditorPresenter(this, serviceProvider);
		}
		/// <summary>
		/// The tree sits on the left and the grid on the right. The tree shows the Text column and
		/// sorts its nodes ascending by the Weight column, which is not made visible here. The
		/// action buttons run along the top at 70-pixel steps, and Close is the accept button.
		/// </summary>
		void InitializeComponent() {
			SuspendLayout();
			Text = "Report Bands";
			ClientSize = new Size(600, 400);
			treeList.Columns.Add(new TreeListColumn() { FieldName = "Text", Visible = true });
			treeList.Columns.Add(new TreeListColumn() { FieldName = "Weight", SortOrder = SortOrder.Ascending });
			treeList.HideSelection = false;
			treeList.SetBounds(8, 40, 280, 312);
			treeList.FocusedNodeChanged += (sender, e) => {
				if(e.Node != null)
					FocusedNodeChanged?.Invoke(this, new NodeEventArgs(e.Node));
			};
			propertyGrid.SetBounds(296, 8, 296, 344);
			propertyGrid.PropertyValueChanged += (sender, e) => PropertyValueChanged?.Invoke(this, new PropertyValueChangedEventArgs(e.ChangedItem.PropertyDescriptor?.Name));
			InitButton(buttonAdd, "Add", 8);
			InitButton(buttonRemove, "Remove", 78);
			InitButton(buttonUp, "Up", 148);
			InitButton(buttonDown, "Down", 218);
			buttonClose.Text = "Close";
			buttonClose.DialogResult = DialogResult.OK;
			buttonClose.SetBounds(512, 364, 80, 26);
			AcceptButton = buttonClose;
			Controls.AddRange(new Control[] { treeList, propertyGrid, buttonClose });
			ResumeLayout(false);
		}
		/// <summary>
		/// Each button is 64 by 26 on the top row at the given left edge, and it is added to
		/// Controls here rather than with the tree, grid and Close button.
		/// </summary>
		void InitButton(Button button, string text, int left) {
			button.Text = text;
			button.SetBounds(left, 8, 64, 26);
			Controls.Add(button);
		}
		public BandCollection EditValue {
			get { return editValue; }
			set {
				editValue = value;
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		public object PropertyGridSelectedObject {
			get { return propertyGrid.SelectedObject; }
			set {
				// While an object is shown, the grid gets a site that only forwards GetService to
				// the form's provider, so its editors can reach designer services; with nothing
				// selected, the site is cleared.
				propertyGrid.Site = value != null ? new PropertyGridSite(serviceProvider) : null;
				propertyGrid.SelectedObject = value;
			}
		}
		/// <summary>
		/// These are write-only switches: the presenter decides the states, and the form keeps no
		/// copy of them.
		/// </summary>
		public bool ButtonAddEnabled { set { buttonAdd.Enabled = value; } }
		public bool ButtonRemoveEnabled { set { buttonRemove.Enabled = value; } }
		public bool ButtonUpEnabled { set { buttonUp.Enabled = value; } }
		public bool ButtonDownEnabled { set { buttonDown.Enabled = value; } }
		public bool PropertyGridEnabled { set { propertyGrid.Enabled = value; } }
		/// <summary>
		/// The tree binds to the list the presenter supplies; FindNode and RefreshTreeNode expect
		/// its records to be WeightedNode.
		/// </summary>
		public object DataSource {
			get { return treeList.DataSource; }
			set { treeList.DataSource = value; }
		}
		public void ShowPopupMenu(IDesignerHost designerHost, IList<MenuItemDescription> items) {
			IXRMenuCommandService menuCommandService = designerHost.GetService(typeof(IMenuCommandService)) as IXRMenuCommandService;
			// No menu is shown without the XR menu command service or when there are no items; the
			// previous menu is disposed only once a new one is about to be made.
			if(menuCommandService == null || items.Count == 0)
				return;
			popupMenu?.Dispose();
			popupMenu = new XtraContextMenu();
			popupMenu.AddMenuItems(items);
			// The menu opens at the Add button's bottom-left corner, converted from form
			// coordinates to screen coordinates.
			Point point = PointToScreen(new Point(buttonAdd.Left, buttonAdd.Bottom));
			menuCommandService.ShowContextMenu(popupMenu, point.X, point.Y);
		}
		/// <summary>
		/// Any kind but GroupHeader, including kinds that are not group kinds, gets the group
		/// footer image.
		/// </summary>
		public int GetPlaceHolderImage(BandKind bandKind) {
			return ReportObjectImageStorage.GetImageIndex(bandKind == BandKind.GroupHeader ? typeof(GroupHeaderBand) : typeof(GroupFooterBand));
		}
		/// <summary>
		/// Pass-throughs that let the presenter batch changes to the data source without the tree
		/// reloading its nodes after each one.
		/// </summary>
		public void LockReloadNodes() {
			treeList.LockReloadNodes();
		}
		public void UnlockReloadNodes() {
			treeList.UnlockReloadNodes();
		}
		/// <summary>
		/// If no node has the id, FindNode returns null and the tree's focus is set to null.
		/// </summary>
		public void SelectTreeNode(int id) {
			treeList.SetFocusedNode(FindNode(treeList.Nodes, id));
		}
		/// <summary>
		/// Copies the text from the bound record into the node, so a renamed band shows without a
		/// reload; an unknown id is ignored.
		/// </summary>
		public void RefreshTreeNode(int id) {
			TreeListNode node = FindNode(treeList.Nodes, id);
			if(node != null)
				node.Text = ((WeightedNode)treeList.GetDataRecordByNode(node)).Text;
		}
		/// <summary>
		/// Searches depth-first: a node is tested before its children, and its children before its
		/// later siblings. A node whose record is not a WeightedNode never matches, but its
		/// children are still searched.
		/// </summary>
		TreeListNode FindNode(TreeNodeCollection nodes, int id) {
			foreach(TreeListNode node in nodes) {
				WeightedNode record = treeList.GetDataRecordByNode(node) as WeightedNode;
				TreeListNode found = record != null && record.ID == id ? node : FindNode(node.Nodes, id);
				if(found != null)
					return found;
			}
			return null;
		}
		/// <summary>
		/// The popup menu is made on demand and is not in Controls, so it has to be disposed here.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing)
				popupMenu?.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// A minimal site with no component, no container and no design mode; its only job is
		/// service lookup.
		/// </summary>
		class PropertyGridSite : ISite {
			readonly IServiceProvider serviceProvider;
			public PropertyGridSite(IServiceProvider serviceProvider) {
				this.serviceProvider = serviceProvider;
			}
			public IComponent Component { get { return null; } }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return false; } }
			public string Name { get; set; }
			public object GetService(Type serviceType) {
				return serviceProvider.GetService(serviceType);
			}
		}
	}
}
