/*
 * Keeps a flat list of tree nodes in step with a report's band tree, so that a tree view can show
 * and edit that tree. A resync runs when a new band collection is set or any designer transaction
 * is committed. It reuses existing nodes, drops stale ones, adds new ones, and adds dimmed
 * placeholder rows for group levels that lack a header or footer. Selecting a node pushes its band
 * into the designer selection and the property grid. The add and move buttons run designer menu
 * commands, and the remove button disposes the band inside a transaction.
 */
namespace DevExpress.XtraReports.Design {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Linq;
	using DevExpress.Utils;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.Design.Commands;
	using DevExpress.XtraReports.Native;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UserDesigner;
	using DevExpress.XtraTreeList;
	class BandCollectionEditorPresenter {
		/// <summary>
		/// Alpha out of 255 used when fading placeholder text toward the background; 128 gives
		/// roughly an even mix.
		/// </summary>
		internal static readonly byte PlaceHolderTransparency = 128;
		/// <summary>
		/// Next id handed to a new node; reset to 0 whenever a new band collection is edited.
		/// </summary>
		int currentNodeId;
		/// <summary>
		/// Bound as the view's data source, and the tree's node Id is used as an index into it, so
		/// every node shown in the tree must also be added here.
		/// </summary>
		readonly BindingList<WeightedNode> nodes = new BindingList<WeightedNode>();
		XtraReportBase rootReport;

		readonly IBandCollectionEditorView view;

		readonly IDesignerHost designerHost;
		readonly IMenuCreationService menuCreationService;
		readonly IMenuCommandService menuCommandService;
		readonly ISelectionService selectionService;
		readonly LockService lockService;
		WeightedNode rootNode;
		/// <summary>
		/// True while the view reloads its nodes, so focus changes raised by the reload don't
		/// overwrite the selection.
		/// </summary>
		bool lockSelection;

		WeightedNode selectedNode;

		internal Band SelectedBand {
			get {
				if(selectedNode == null) return null;
				return selectedNode.Band;
			}
		}
		public BandCollectionEditorPresenter(IBandCollectionEditorView view, IServiceProvider serviceProvider)
			: this(view, serviceProvider.GetService<IDesignerHost>(), serviceProvider.GetService<IMenuCreationService>(), serviceProvider.GetService<IMenuCommandService>(), serviceProvider.GetService<ISelectionService>(), LockService.GetInstance(serviceProvider)) {
		}
		/// <summary>
		/// The menu creation service is the only dependency allowed to be null; the generated menu
		/// items are then used unchanged.
		/// </summary>
		public BandCollectionEditorPresenter(IBandCollectionEditorView view, IDesignerHost designerHost, IMenuCreationService menuCreationService, IMenuCommandService menuCommandService, ISelectionService selectionService, LockService lockService) {
			Guard.ArgumentNotNull(view, "view");
			Guard.ArgumentNotNull(designerHost, "designerHost");
			Guard.ArgumentNotNull(menuCommandService, "menuCommandService");
			Guard.ArgumentNotNull(selectionService, "selectionService");
			Guard.ArgumentNotNull(lockService, "lockService");
			this.view = view;
			view.DataSource = nodes;
			this.designerHost = designerHost;
			// Unsubscribed in OnFormClosing, so the host stops calling back once the view closes.
			designerHost.TransactionClosed += OnTransactionClosed;
			this.menuCreationService = menuCreationService;
			this.menuCommandService = menuCommandService;
			this.selectionService = selectionService;
			this.lockService = lockService;

			view.EditValueChanged += OnEditValueChanged;
			view.FocusedNodeChanged += FocusedNodeChanged;
			view.NodeCellStyle += NodeCellStyle;
			view.ButtonAddClick += ButtonAddClick;
			view.ButtonUpClick += MoveUpBand;
			view.ButtonDownClick += MoveDownBand;
			view.ButtonRemoveClick += RemoveBand;
			view.PropertyValueChanged += PropertyValueChanged;
			view.Closing += OnFormClosing;
		}
		static XtraReportBase GetRootReport(BandCollection value) {
			if(value == null || value.Report == null) return null;
			return value.Report.RootReport;
		}
		/// <summary>
		/// Rolled-back transactions leave the report unchanged, so only committed ones cause a
		/// resync.
		/// </summary>
		void OnTransactionClosed(object sender, DesignerTransactionCloseEventArgs e) {
			if(e.TransactionCommitted)
				OnTransactionClosed();
		}
		void OnTransactionClosed() {
			UpdateCollection();
			UpdateUpDownButtons();
			UpdateRemoveButton();
		}
		private IList<MenuItemDescription> GenerateMenuItems() {
			MenuItemDescriptionCollection items = new MenuItemDescriptionCollection();
			SelectionMenu.FillBandsMenuItems(items, designerHost,
				XtraReports.Localization.ReportStringId.CommandBandsCollectionReorderBandLabel,
				XtraReports.Localization.ReportStringId.CommandBandsCollectionShowBandLabel,
				XtraReports.Localization.ReportStringId.CommandBandsCollectionHideBandLabel,
				XtraReports.Localization.ReportStringId.CommandBandsCollectionDesigner);
			// Lets a registered service adjust the band items before they are shown.
			if(menuCreationService != null)
				menuCreationService.ProcessMenuItems(MenuKind.BandCollection, items);
			return items;
		}

		void OnEditValueChanged(object sender, EventArgs e) {
			XtraReportBase root = GetRootReport(view.EditValue);
			rootReport = root;
			currentNodeId = 0;
			lockSelection = true;
			nodes.Clear();
			lockSelection = false;
			rootNode = null;
			selectedNode = null;
			UpdateCollection();
			UpdateUpDownButtons();
			UpdateRemoveButton();
			UpdateAddButton();
		}
		void ButtonAddClick(object sender, EventArgs e) {
			IList<MenuItemDescription> items = GenerateMenuItems();
			items.RemoveNotSupportedItems(menuCommandService);
			this.view.ShowPopupMenu(designerHost, items);
		}
		void FocusedNodeChanged(object sender, NodeEventArgs e) {
			if(lockSelection) {
				return;
			}
			// Maps the focused tree node back to its WeightedNode through the shared Id index.
			selectedNode = nodes[e.Node.Id];
			AfterNodeSelect();
		}
		internal void AfterNodeSelect() {
			SetSelectedComponent(SelectedBand);
			UpdatePropertyGrid();
			UpdateRemoveButton();
			UpdateUpDownButtons();
		}
		/// <summary>
		/// With no band selected, the root report becomes the designer selection, so the designer
		/// selection follows the empty tree selection.
		/// </summary>
		internal void SetSelectedComponent(object component) {
			if(component != null)
				selectionService.SetSelectedComponents(new object[] { component }, SelectionTypes.Replace);
			else selectionService.SetSelectedComponents(new object[] { rootReport });
		}
		void MoveUpBand(object sender, EventArgs e) {
			MoveBand(ReorderBandsCommands.MoveUp);
		}
		void MoveDownBand(object sender, EventArgs e) {
			MoveBand(ReorderBandsCommands.MoveDown);
		}
		/// <summary>
		/// The reorder commands act on the designer selection, so the band is selected before the
		/// command is invoked.
		/// </summary>
		void MoveBand(CommandID cmdID) {
			selectionService.SetSelectedComponents(new object[] { SelectedBand });
			menuCommandService.GlobalInvoke(cmdID);
		}

		void RemoveBand(object sender, EventArgs e) {
			if(SelectedBand != null && CanRemove(SelectedBand)) {
				// The grid is cleared before disposal so it doesn't keep showing the band being
				// removed.
				view.PropertyGridSelectedObject = null;
				RemoveFromContainer(SelectedBand);
			}
		}
		bool CanRemove(XRControl control) {
			// A disabled Delete command blocks removal; when no Delete command exists at all, only
			// the lock service decides.
			MenuCommand command = menuCommandService.FindCommand(StandardCommands.Delete);
			if(command != null && !command.Enabled)
				return false;
			return lockService.CanDeleteComponent(control);
		}
		void RemoveFromContainer(XRControl control) {
			// Disposing the band removes it inside a transaction. Commit runs in finally, so the
			// transaction is closed even if Dispose throws, and the commit triggers the tree
			// resync.
			DesignerTransaction t = designerHost.CreateTransaction("Delete components");
			try {
				control.Dispose();
			} finally {
				t.Commit();
			}
		}
		void PropertyValueChanged(object sender, PropertyValueChangedEventArgs e) {
			// Only a rename changes the node caption, so only a rename refreshes the tree row.
			if(e.PropertyName == "Name") {
				selectedNode.UpdateText();
				view.RefreshTreeNode(selectedNode.ID);
			}
		}
		void NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e) {
			// Blends the text color toward the background so placeholder rows look dimmed.
			if(nodes[e.Node.Id].IsPlaceHolder)
				e.Appearance.ForeColor = DXColor.Blend(Color.FromArgb(PlaceHolderTransparency, e.Appearance.ForeColor),
					e.Appearance.BackColor);
		}
		/// <summary>
		/// Picks the node to select after a resync: the node itself if it is still among its
		/// siblings, otherwise the sibling at its insertion point after ordering by Weight. With no
		/// node, the first list entry is tried; with no siblings, the parent is tried.
		/// </summary>
		void UpdateSelection(WeightedNode node) {
			if(node != null) {
				WeightedNode[] siblings = node.ParentNode.OrderBy(item => item.Weight).ToArray();
				if(siblings.Length == 0) {
					UpdateSelection(node.ParentNode);
					return;
				}
				int index = Array.BinarySearch(siblings, node);
				// A negative result is the complement of the insertion point. For three siblings
				// and an insertion point of 3, the next line steps back to index 2, the last
				// sibling.
				if(index < 0) index = ~index;
				if(index == siblings.Length)
					--index;
				selectedNode = siblings[index];
				view.SelectTreeNode(selectedNode.ID);
				AfterNodeSelect();
			} else if(nodes.Count > 0) UpdateSelection(nodes[0]);
		}
		#region Editor Logic	
		void UpdateCollection() {
			view.LockReloadNodes();
			// The root node is rebuilt only when the edited root report changed; otherwise the
			// existing tree is updated in place.
			if(rootReport != null) {
				if(rootNode == null || rootNode.Band != rootReport)
					rootNode = new WeightedNode(rootReport, GetNextNodeId());
				UpdateCollection(rootNode, rootReport);
			}
			// Reloading moves focus in the view; with the flag set those events are ignored, and
			// the selection is restored explicitly below.
			lockSelection = true;
			view.UnlockReloadNodes();
			this.lockSelection = false;
			UpdateSelection(selectedNode);
			if(SelectedBand != null) UpdatePropertyGrid();
		}
		void AddNode(WeightedNode node, WeightedNode parentNode) {
			parentNode.Add(node);
			nodes.Add(node);
		}
		/// <summary>
		/// Removes the node and its whole subtree from the flat list, children last to first, then
		/// detaches the node from its parent.
		/// </summary>
		void RemoveNode(WeightedNode node) {
			nodes.Remove(node);
			for(int i = node.Count - 1; i >= 0; i--) {
				RemoveNode(node[i]);
			}
			node.ParentNode.Remove(node);
		}
		/// <summary>
		/// Works per level: prunes stale children, syncs each band and its sub-bands, recurses into
		/// bands that are themselves reports, then adds placeholders for this report's groups.
		/// </summary>
		void UpdateCollection(WeightedNode parentNode, XtraReportBase report) {
			RemoveUnnecessaryNodes(parentNode, report);
			foreach(Band band in report.Bands) {
				WeightedNode bandNode = UpdateCollectionCore(parentNode, band);
				RemoveUnnecessaryNodes(bandNode, band);
				foreach(SubBand subBand in band.SubBands) {
					UpdateCollectionCore(bandNode, subBand);
				}
				XtraReportBase subReport = band as XtraReportBase;
				if(subReport != null) UpdateCollection(bandNode, subReport);
			}
			InsertMissingPlaceHolders(parentNode, report.Groups);
		}
		/// <summary>
		/// Finds the child node for the band, or creates and registers it if absent. A newly
		/// created node whose band is already selected in the designer becomes the selected node;
		/// existing nodes only refresh their caption.
		/// </summary>
		WeightedNode UpdateCollectionCore(WeightedNode parentNode, Band band) {
			WeightedNode childNode = parentNode.FirstOrDefault(item => item.Band == band);
			if(childNode == null) {
				childNode = new WeightedNode(band, GetNextNodeId());
				AddNode(childNode, parentNode);
				if(selectionService.GetComponentSelected(band))
					selectedNode = childNode;
			} else {
				childNode.UpdateText();
			}
			return childNode;
		}
		void RemoveUnnecessaryNodes(WeightedNode parentNode, XtraReportBase report) {
			// Walks backwards because RemoveNode takes the child out of parentNode.
			for(int i = parentNode.Count - 1; i >= 0; i--) {
				WeightedNode childNode = parentNode[i];
				// A placeholder survives only while its group level still exists and still lacks
				// the band of the placeholder's kind. A real band node survives while the report
				// still contains its band.
				if(childNode.IsPlaceHolder) {					
					XRGroup group;
					report.Groups.TryGetValue(childNode.GroupBandLevel, out group);
					if(group != null && (childNode.BandKind == BandKind.GroupHeader
						? group.Header == null : group.Footer == null)) continue;
				} else if(report.Bands.Contains(childNode.Band)) continue;
				RemoveNode(childNode);
			}
		}
		void RemoveUnnecessaryNodes(WeightedNode parentNode, Band band) {
			// Only sub-band nodes whose sub-band is gone are removed.
			for(int i = parentNode.Count - 1; i >= 0; i--) {
				WeightedNode childNode = parentNode[i];
				if(childNode.BandKind == BandKind.SubBand && !band.SubBands.Contains(childNode.Band)) {
					RemoveNode(childNode);
				}
			}
		}
		/// <summary>
		/// Adds at most one placeholder per group, and a missing header wins. So a group with
		/// neither header nor footer gets only a header placeholder, and a group with both gets
		/// none.
		/// </summary>
		void InsertMissingPlaceHolders(WeightedNode parentNode, XRGroupCollection groups) {
			foreach(XRGroup group in groups) {
				// The group's index in the collection is its level, matched against each
				// placeholder's GroupBandLevel.
				int level = groups.IndexOf(group);
				BandKind placeholderKind = group.Header == null ? BandKind.GroupHeader :
					group.Footer == null ? BandKind.GroupFooter : BandKind.None;
				if(placeholderKind != BandKind.None) {
					AddPlaceholderAsNeeded(placeholderKind, level, parentNode);
				}
			}
		}

		void AddPlaceholderAsNeeded(BandKind placeholderKind, int level, WeightedNode parentNode) {
			// Skips adding when a placeholder of the same kind and level is already there, so
			// repeated resyncs don't duplicate rows.
			if(!parentNode.Any(node => node.IsPlaceHolder &&
				node.BandKind == placeholderKind && node.GroupBandLevel == level)) {
				AddNode(new WeightedNode(placeholderKind, level, GetNextNodeId(), view.GetPlaceHolderImage(placeholderKind)),
					parentNode);
			}
		}
		int GetNextNodeId() {
			return this.currentNodeId++;
		}
		void UpdatePropertyGrid() {
			try {
				// The grid is read-only when the lock service forbids changing the band; if either
				// step throws, the grid is emptied instead.
				view.PropertyGridEnabled = LockService.GetInstance(designerHost).CanChangeComponent(SelectedBand);
				view.PropertyGridSelectedObject = SelectedBand;
			} catch {
				view.PropertyGridSelectedObject = null;
			}
		}
		void UpdateRemoveButton() {
			// Uses the same rule as RemoveBand, so the button is enabled exactly when a click
			// would remove the band.
			this.view.ButtonRemoveEnabled = SelectedBand != null && CanRemove(SelectedBand);
		}
		void UpdateUpDownButtons() {
			// Only bands that support reordering can enable the arrows, and each direction is
			// checked separately.
			IMoveableBand band = SelectedBand as IMoveableBand;
			if(band != null) {
				this.view.ButtonUpEnabled = band.CanBeMoved(BandReorderDirection.Up);
				this.view.ButtonDownEnabled = band.CanBeMoved(BandReorderDirection.Down);
			}
			else {
				this.view.ButtonUpEnabled = false;
				this.view.ButtonDownEnabled = false;
			}
		}
		void UpdateAddButton() {
			// Adding needs a collection to add into.
			this.view.ButtonAddEnabled = view.EditValue != null;
		}
		void OnFormClosing(object sender, CancelEventArgs e) {
			this.designerHost.TransactionClosed -= OnTransactionClosed;
		}
		#endregion
	}
}
