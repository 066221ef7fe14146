/*
 * Binds a report gallery tree list to the gallery model, its saved expand/collapse state and the
 * designer's menu commands. The constructor subscribes to the tree list events, loads the stored
 * gallery (or builds and saves a default one) and binds its items through a BindingList. User
 * actions are turned into menu command invocations: Delete, drag and drop, context menu entries
 * and the Load, Save and Refresh buttons. Services such as the command service and the designer
 * host come from ServiceResolve subscribers, so those actions do nothing until a subscriber
 * answers. Gallery edits pass through ChangeGallery, which pauses node reloading around the
 * change. The shared lockSaveState flag keeps expand/collapse events raised by code from writing
 * the saved state back.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.ReportGallery {
    using ItemKind = DevExpress.XtraReports.ReportGallery.ItemKind;
    using Gallery = DevExpress.XtraReports.ReportGallery.Gallery;
    using GalleryItem = DevExpress.XtraReports.ReportGallery.GalleryItem;
    using GalleryChangeType = DevExpress.XtraReports.ReportGallery.GalleryChangeType;
    using NameCreationService = DevExpress.XtraReports.ReportGallery.NameCreationService;
    using XRDesignReportGallery = DevExpress.XtraReports.UserDesigner.XRDesignReportGallery;
    using GalleryState = DevExpress.XtraReports.ReportGallery.GalleryState;

    public class GalleryTreeListController : IReportGalleryController, IReportGalleryService {
        /// <summary>
        /// Reads through designReportGallery on every access, so it is usable only once that field
        /// is assigned, which the constructor does before touching the tree.
        /// </summary>
        ReportGalleryTreeList treeList { get { return designReportGallery.ReportGalleryTreeList; } }
        XRDesignReportGallery designReportGallery;
        Gallery gallery;
        XtraContextMenu contextMenu;
        /// <summary>
        /// Wraps a separate List filled from gallery.Items at construction, not Gallery.Items
        /// itself. It is the tree's data source and the pool that rename validation checks names
        /// against.
        /// </summary>
        BindingList<GalleryItem> GalleryItems { get; set; }
        ImageContainerBase imageContainer;
        /// <summary>
        /// True while saved state is being applied or a gallery change runs. SaveState returns
        /// early while it is set.
        /// </summary>
        bool lockSaveState;

        public GalleryTreeListController(XRDesignReportGallery designReportGallery, ImageContainerBase imageContainer) {
            this.designReportGallery = designReportGallery;
            this.imageContainer = imageContainer;
            // Node icons come from this image collection; TreeList_GetStateImage picks the index
            // for each item.
            treeList.StateImageList = imageContainer.ImageCollection;
            treeList.GetStateImage += TreeList_GetStateImage;
            treeList.MouseUp += TreeList_MouseUp;
            treeList.DragOver += TreeList_DragOver;
            treeList.AfterDropNode += TreeList_AfterDropNode;
            treeList.GiveFeedback += TreeList_GiveFeedback;
            treeList.KeyDown += TreeList_KeyDown;
            treeList.FocusedNodeChanged += TreeList_FocusedNodeChanged;
            treeList.CompareNodeValues += TreeList_CompareNodeValues;
            treeList.CustomRowFilter += TreeList_CustomRowFilter;
            treeList.Load += TreeList_Load;
            treeList.CalcNodeDragImageIndex += TreeList_CalcNodeDragImageIndex;
            treeList.HandleCreated += TreeList_HandleCreated;
            treeList.AfterCollapse += TreeList_AfterCollapse;
            treeList.AfterExpand += TreeList_AfterExpand;

            // When loading fails or throws, a fresh gallery with root items is created and saved
            // once. A failed save is only traced, so the new in-memory gallery is still used.
            Gallery Gallery;
            if(!TryLoadGallery(out Gallery)) {
                Gallery = new Gallery();
                GalleryItem[] rootItems = Gallery.CreateRootItems();
                Gallery.Items.AddRange(rootItems);
                try {
                    ReportGalleryExtension.Instance.SaveGalleryChanges(Gallery, rootItems, GalleryChangeType.None);
                } catch(Exception ex) {
                    Tracer.TraceError("DXperience.Reporting", ex);
                }
            }
            this.gallery = Gallery;

            List<GalleryItem> galleryItems = new List<GalleryItem>(Gallery.Items);
            GalleryItems = new BindingList<GalleryItem>(galleryItems);
            // Rows reflect GalleryItems. Adding to Gallery.Items alone does not add rows to the
            // tree.
            treeList.DataSource = GalleryItems;

            SubscribeButtonEvents();
            UpdateRefreshButtonVisibility();
        }

        void TreeList_AfterExpand(object sender, NodeEventArgs e) {
            // Each expand or collapse is persisted at once, but only when synchronization is on;
            // SaveState adds its own guards.
            if(IsSyncEnabled)
                ((IReportGalleryService)this).SaveState();
        }
        void TreeList_AfterCollapse(object sender, NodeEventArgs e) {
            if(IsSyncEnabled)
                ((IReportGalleryService)this).SaveState();
        }
        private void UpdateRefreshButtonVisibility() {
            // The flag is read only here at construction, so the button does not follow later
            // changes to EnableSynchronization.
            designReportGallery.BtRefresh.Visible = IsSyncEnabled;
        }

        private bool IsSyncEnabled {
            get { return ReportGalleryExtension.Instance.EnableSynchronization; }
        }

        void SubscribeButtonEvents() {
            designReportGallery.BtLoad.Click += BtLoad_Click;
            designReportGallery.BtSave.Click += BtSave_Click;
            designReportGallery.BtRefresh.Click += BtRefresh_Click;
        }
        private void BtLoad_Click(object sender, EventArgs e) {
            ExecCommand(GalleryCommands.LoadGallery);
        }
        private void BtSave_Click(object sender, EventArgs e) {
            ExecCommand(GalleryCommands.SaveGalleryAs);
        }
        private void BtRefresh_Click(object sender, EventArgs e) {
            ExecCommand(GalleryCommands.RefreshGallery);
        }

        /// <summary>
        /// With no IMenuCommandService resolved, the button click is ignored.
        /// </summary>
        void ExecCommand(CommandID commandId) {
            IMenuCommandService menuCommandService = OnResolveServiceEvent<IMenuCommandService>();
            if(menuCommandService == null)
                return;
            menuCommandService.GlobalInvoke(commandId);
        }

        /// <summary>
        /// Focus registration needs resolved services, and runs here once. Unsubscribing stops a
        /// recreated handle from registering the handler again.
        /// </summary>
        private void TreeList_HandleCreated(object sender, EventArgs e) {
            RegisterFocusHandler();
            treeList.HandleCreated -= TreeList_HandleCreated;
        }

        private void RegisterFocusHandler() {
            IFocusedControlService focusedControlService = OnResolveServiceEvent<IFocusedControlService>();
            if(focusedControlService != null) {
                // The Cast/SelectMany/Concat chain is deferred, so each evaluation of the focus
                // predicate walks the current control tree again. Controls added later are
                // included.
                var focusControls = GetAllControls(designReportGallery);
                focusedControlService.RegisterHandler(
                    () => focusControls.Any(x => x.ContainsFocus),
                    x => new CommandAdjuster().AdjustGalleryCommands(x),
                    new object()
                );
            }
        }

        void TreeList_CustomRowFilter(object sender, CustomRowFilterEventArgs e) {
            // Top-level rows are shown only when they are containers; every nested row is shown.
            // Handled replaces the tree list's own filtering.
            e.Visible = e.Node.Level > 0 || GetGalleryItemByNode(e.Node).IsContainer;
            e.Handled = true;
        }

        void TreeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e) {
            DXDragEventArgs args = e.DragArgs.GetDXDragEventArgs(treeList);
            // Index -1 drops the drag image when the drop would be refused. This uses the same
            // check as TreeList_DragOver.
            if(!CanDropItem(args))
                e.ImageIndex = -1;
        }

        static bool TryLoadGallery(out Gallery gallery) {
            try {
                // Migration runs only after a successful load. An exception from either call is
                // reported as failure with a null gallery, which makes the constructor build a
                // default gallery.
                bool loaded = ReportGalleryExtension.Instance.TryLoadGallery(out gallery);
                if(loaded)
                    ReportGalleryExtension.Instance.MigrateGallery(gallery);
                return loaded;
            } catch(Exception ex) {
                Tracer.TraceError("DXperience.Reporting", ex);
                gallery = null;
                return false;
            }
        }

        void TreeList_Load(object sender, EventArgs e) {
            ((IReportGalleryService)this).LoadState();
        }

        static bool TryLoadGalleryState(out GalleryState state) {
            try {
                // An exception counts as "no saved state", so LoadState leaves the current
                // expansion untouched.
                return ReportGalleryExtension.Instance.TryLoadGalleryState(out state);
            } catch(Exception ex) {
                Tracer.TraceError("DXperience.Reporting", ex);
                state = null;
                return false;
            }
        }
        void SetGalleryState(GalleryState state) {
            // The lock is set before BeginUpdate and cleared in finally. A failing expand
            // operation therefore cannot leave saving disabled, and the expands it performs are
            // not saved back.
            lockSaveState = true;
            treeList.BeginUpdate();
            try {
                TreeListOperationExpand op = new TreeListOperationExpand(state);
                treeList.NodesIterator.DoOperation(op);
            } finally {
                treeList.EndUpdate();
                lockSaveState = false;
            }
        }
        void IReportGalleryService.LoadState() {
            GalleryState state;
            if(TryLoadGalleryState(out state)) {
                this.SetGalleryState(state);
            }
        }
        void IReportGalleryService.SaveState() {
            // Skips when the tree is disposed, when it has no handle yet (for example, events
            // during setup), or while locked.
            if(treeList.IsDisposed || !treeList.IsHandleCreated || lockSaveState) return;

            // Collects the IDs of expanded nodes into a new GalleryState, which is handed to
            // SaveGalleryState as a whole.
            TreeListOperationCollectExpanded op = new TreeListOperationCollectExpanded();
            treeList.NodesIterator.DoOperation(op);

            GalleryState state = new GalleryState();
            state.ExpandedIDs.AddRange(op.Values);

            try {
                ReportGalleryExtension.Instance.SaveGalleryState(state);
            } catch(Exception ex) {
                Tracer.TraceError("DXperience.Reporting", ex);
            }
        }

        void TreeList_GiveFeedback(object sender, GiveFeedbackEventArgs e) {
            GalleryItem item = GetSelectedItem();
            // A custom cursor appears only while a Style item is dragged with a real effect and
            // the mouse is inside the band view's screen rectangle. In every other case the
            // default cursors are restored.
            if(e.Effect != DragDropEffects.None && item != null && item.ItemKind == "Style") {
                IBandViewInfoService bandViewInfoService = OnResolveServiceEvent<IBandViewInfoService>();
                if(bandViewInfoService != null) {
                    if(bandViewInfoService.View.RectangleToScreen(bandViewInfoService.View.ClientRectangle).Contains(Control.MousePosition)) {
                        e.UseDefaultCursors = false;
                        // The cursor is assigned only when it differs, because feedback events
                        // repeat throughout the drag.
                        if(Cursor.Current != XRCursors.CanAssignFormattingComponentCursor)
                            Cursor.Current = XRCursors.CanAssignFormattingComponentCursor;
                        return;
                    }
                }
            }
            e.UseDefaultCursors = true;
        }

        void TreeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e) {
            GalleryItem item1 = GetGalleryItemByNode(e.Node1);
            GalleryItem item2 = GetGalleryItemByNode(e.Node2);
            // Two root containers are ordered by ID with NaturalStringComparer. A container sorts
            // before a non-container. Any other pair leaves e.Result as the tree list set it.
            if(item1.IsRootContainer && item2.IsRootContainer) {
                using(NaturalStringComparer comparer = new NaturalStringComparer()) {
                    e.Result = comparer.Compare(item1.ID, item2.ID);
                }
            } else if(item1.IsContainer && !item2.IsContainer) {
                e.Result = -1;
            } else if(!item1.IsContainer && item2.IsContainer) {
                e.Result = 1;
            }
        }

        void TreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            MenuCommandHandler commandHandler = OnResolveServiceEvent<MenuCommandHandler>();
            // Command enabled states depend on the focused item, so they are recalculated on every
            // focus change.
            if(commandHandler != null)
                commandHandler.UpdateCommandStatus();
        }
        void TreeList_KeyDown(object sender, KeyEventArgs e) {
            IMenuCommandService menuCommandService = OnResolveServiceEvent<IMenuCommandService>();
            if(menuCommandService == null)
                return;
            // Only the Delete key maps to a command; every other key returns here.
            var commandId = e.KeyCode == Keys.Delete ?
                GalleryCommands.DeleteGalleryItem : null;
            if(commandId == null)
                return;
            MenuCommand command = menuCommandService.FindCommand(commandId);
            if(command != null && command.Enabled)
                command.Invoke(new object[] { GetSelectedItem(), GetGalleryItemByNode(SelectedNode.PrevVisibleNode) });
        }

        /// <summary>
        /// Callback run when the rename editor closes. The field is not cleared afterwards; it is
        /// only replaced by the next rename.
        /// </summary>
        Action<Gallery> afterRename;
        void IReportGalleryService.RenameGalleryItem(Action<Gallery> afterRename) {
            this.afterRename = afterRename;
            treeList.OptionsBehavior.Editable = true;
            treeList.OptionsBehavior.ReadOnly = false;
            // Removing before adding keeps exactly one subscription however many renames start.
            // Editing stays enabled only until TreeList_HiddenEditor switches it off.
            treeList.HiddenEditor -= TreeList_HiddenEditor;
            treeList.HiddenEditor += TreeList_HiddenEditor;
            treeList.ValidatingEditor -= TreeList_ValidatingEditor;
            treeList.ValidatingEditor += TreeList_ValidatingEditor;
            treeList.Focus();
            treeList.ShowEditor();
        }

        void TreeList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
            GalleryItem item = GetSelectedItem();
            if(item == null) return;

            // The trimmed text is written back so the stored name has no surrounding spaces.
            string value = ((string)e.Value).Trim();
            e.Value = value;
            // The name is valid only if NameCreationService, built from all other items, returns
            // it unchanged for this item's SID. Any adjustment it would make rejects the edit.
            string modifiedValue = new NameCreationService(GalleryItems.Where(gi => gi != item)).GetDisplayName(value, item.SID);
            e.Valid = string.Equals(modifiedValue, value);
        }
        void TreeList_HiddenEditor(object sender, EventArgs e) {
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.ReadOnly = true;

            if(afterRename != null) {
                ChangeGallery(afterRename);
            }
        }
        void IReportGalleryService.ChangeGallery(Action<Gallery> action) {
            ChangeGallery(action);
        }
        /// <summary>
        /// LockReloadNodes holds off node rebuilding while the action mutates the gallery; the
        /// unlock in finally always runs.
        /// </summary>
        void ChangeGallery(Action<Gallery> action) {
            lockSaveState = true;
            treeList.LockReloadNodes();
            try {
                action(gallery);
            } catch(Exception ex) {
                // Failures are traced and shown to the user, not rethrown, so callers cannot tell
                // that the action failed.
                Tracer.TraceError("DXperience.Reporting", ex);
                NotificationService.ShowException<XtraReport>(treeList.LookAndFeel, treeList, ex);
            } finally {
                treeList.UnlockReloadNodes();
                lockSaveState = false;
            }
        }

        void IReportGalleryService.SetSelectedItem(string id) {
            SetSelectedItem(id);
        }
        void SetSelectedItem(string id) {
            TreeListNode selectedNode = FindNode(id);
            // An unknown id leaves the focus where it was.
            if(selectedNode != null)
                treeList.SetFocusedNode(selectedNode);
        }

        TreeListNode FindNode(string id) {
            // Searches every level children-first through AllNodes. With duplicate IDs, the first
            // match in that order wins.
            return AllNodes(treeList.Nodes).FirstOrDefault(node => {
                var galleryItem = GetGalleryItemByNode(node);
                return galleryItem != null && String.Equals(id, galleryItem.ID);
            });
        }

        IList<GalleryItem> IReportGalleryService.GetGalleryItems() {
            return this.GalleryItems;
        }
        GalleryItem IReportGalleryService.GetSelectedItem() {
            return GetSelectedItem();
        }
        GalleryItem GetSelectedItem() {
            // The as-cast yields null when the record is not a GalleryItem; callers check for
            // that.
            return treeList.GetDataRecordByNode(SelectedNode) as GalleryItem;
        }
        TreeListNode SelectedNode {
            // The first selected node stands for the current item.
            get { return treeList.Selection[0]; }
        }

        void TreeList_DragOver(object sender, DragEventArgs e) {
            DXDragEventArgs args = e.GetDXDragEventArgs(treeList);
            // Only Move is offered; anything CanDropItem refuses shows no drop effect.
            args.Effect = CanDropItem(args) ? DragDropEffects.Move : DragDropEffects.None;
        }

        bool CanDropItem(DXDragEventArgs args) {
            GalleryItem item = GetGalleryItemByNode(args.Node);
            GalleryItem targetItem = GetTargetItem(args);
            // Rejects missing items, dropping onto itself, and any target for which
            // targetItem.IsParentOf(item) holds.
            if(item == null || targetItem == null || item == targetItem || targetItem.IsParentOf(item))
                return false;
            string containerKind;
            // The dragged kind must map to a container kind that equals the target's kind. A kind
            // with no container kind can never be dropped.
            return ItemKind.TryGetContainerKind(item.ItemKind, out containerKind) && string.Equals(containerKind, targetItem.ItemKind);
        }

        GalleryItem GetTargetItem(DXDragEventArgs e) {
            // Before and After positions give no target, so drops land only directly onto a node.
            if(e.DragInsertPosition == DragInsertPosition.Before || e.DragInsertPosition == DragInsertPosition.After)
                return null;
            return GetGalleryItemByNode(e.TargetNode);
        }

        void TreeList_AfterDropNode(object sender, AfterDropNodeEventArgs e) {
            GalleryItem item = GetGalleryItemByNode(e.Node);
            // The destination node's item goes to MoveGalleryItem as the second argument, after
            // the moved item.
            GalleryItem prevItem = GetGalleryItemByNode(e.DestinationNode);
            if(item == null || prevItem == null)
                return;
            IMenuCommandService menuCommandService = OnResolveServiceEvent<IMenuCommandService>();
            if(menuCommandService == null)
                return;
            MenuCommand command = menuCommandService.FindCommand(GalleryCommands.MoveGalleryItem);
            if(command != null && command.Enabled)
                command.Invoke(new object[] { item, prevItem });
        }

        void TreeList_MouseUp(object sender, MouseEventArgs e) {
            TreeListNode node;
            IDesignerHost service = OnResolveServiceEvent<IDesignerHost>();
            // A designer host that cannot be modified blocks every context menu. With no host
            // resolved, menus are still shown.
            if(service != null && !service.CanModify())
                return;
            // A right-click on a node opens the item menu; a right-click on empty space opens the
            // gallery-level Load/Save menu.
            if(e.Button.IsRight() && TryGetNode(e.X, e.Y, out node)) {
                GalleryItem item = GetGalleryItemByNode(node);
                GalleryItem prevItem = GetGalleryItemByNode(node.PrevVisibleNode);
                if(item != null) {
                    ShowContextMenu(CreateMenuItems(item, prevItem), treeList.PointToScreen(e.Location));
                }
            }
            else if(e.Button.IsRight()){
                ShowContextMenu(CreateGalleryMenuItems(), treeList.PointToScreen(e.Location));
            }
        }

        bool TryGetNode(int x, int y, out TreeListNode node) {
            node = treeList.GetNodeAt(x, y);
            return node != null;
        }

        void ShowContextMenu(IList<MenuItemDescription> items, Point point) {
            // Only one menu is kept; the previous one is disposed before a new one is built.
            if(contextMenu != null) {
                contextMenu.Dispose();
                contextMenu = null;
            }

            IXRMenuCommandService menuCommandService = OnResolveServiceEvent<IXRMenuCommandService>();
            if(menuCommandService == null) return;

            // Entries whose commands the service does not support are removed in place. An emptied
            // list shows no menu.
            items.RemoveNotSupportedItems(menuCommandService);
            if(items == null || items.Count == 0) return;

            contextMenu = new XtraContextMenu();
            contextMenu.AddMenuItems(items);
            menuCommandService.ShowContextMenu(contextMenu, point.X, point.Y);
        }

        MenuItemDescriptionCollection CreateMenuItems(GalleryItem item, GalleryItem prevItem) {
            MenuItemDescriptionCollection items = new MenuItemDescriptionCollection();
            items.Add(new MenuItemDescription(item, ReportStringId.UD_GallMenu_AddGalleryFolder.GetString(), ContextMenuImageStorage.GetImage("AddGalleryFolder"), GalleryCommands.AddGalleryFolder));
            // Parameterless descriptions act as separators between command groups.
            items.Add(new MenuItemDescription());
            // Cut and Delete receive the item and the one above it, matching the Delete key
            // handler. The other entries receive only the item.
            items.Add(new MenuItemDescription(new object[] { item, prevItem }, ReportStringId.UD_GallMenu_Cut.GetString(), ContextMenuImageStorage.GetImage("Cut"), GalleryCommands.CutGalleryItem));
            items.Add(new MenuItemDescription(item, ReportStringId.UD_GallMenu_Copy.GetString(), ContextMenuImageStorage.GetImage("Copy"), GalleryCommands.CopyGalleryItem));
            items.Add(new MenuItemDescription(item, ReportStringId.UD_GallMenu_Paste.GetString(), ContextMenuImageStorage.GetImage("Paste"), GalleryCommands.PasteGalleryItem));
            items.Add(new MenuItemDescription(new object[] { item, prevItem }, ReportStringId.UD_GallMenu_Delete.GetString(), ContextMenuImageStorage.GetImage("Delete"), GalleryCommands.DeleteGalleryItem));
            items.Add(new MenuItemDescription(item, ReportStringId.UD_GallMenu_Rename.GetString(), null, GalleryCommands.RenameGalleryItem));
            items.Add(new MenuItemDescription());
            items.Add(new MenuItemDescription(item, ReportStringId.UD_GallMenu_ApplyToReport.GetString(), ContextMenuImageStorage.GetImage("ApplyLayoutToReport"), GalleryCommands.ApplyLayoutToReport));
            items.Add(new MenuItemDescription(item, ReportStringId.UD_GallMenu_ApplyToBand.GetString(), ContextMenuImageStorage.GetImage("ApplyLayoutToBand"), GalleryCommands.ApplyLayoutToBand));
            items.Add(new MenuItemDescription(item, ReportStringId.UD_GallMenu_AddToStyleSheet.GetString(), ContextMenuImageStorage.GetImage("AddToReportStyleSheet"), GalleryCommands.AddToReportStyleSheet));
            items.Add(new MenuItemDescription(item, ReportStringId.UD_GallMenu_AddToComponents.GetString(), ContextMenuImageStorage.GetImage("AddToReportComponents"), GalleryCommands.AddToReportComponents));
            return items;
        }

        MenuItemDescriptionCollection CreateGalleryMenuItems() {
            MenuItemDescriptionCollection items = new MenuItemDescriptionCollection();
            items.Add(new MenuItemDescription(ReportStringId.UD_GallMenu_LoadGallery.GetString(), null, GalleryCommands.LoadGallery));
            items.Add(new MenuItemDescription(ReportStringId.UD_GallMenu_SaveGallery.GetString(), null, GalleryCommands.SaveGalleryAs));
            return items;
        }

        void TreeList_GetStateImage(object sender, GetStateImageEventArgs e) {
            GalleryItem item = GetGalleryItemByNode(e.Node);
            // The container chooses the icon index from the item itself, such as its kind.
            e.NodeImageIndex = imageContainer.GetImageIndex(item);
        }

        GalleryItem GetGalleryItemByNode(TreeListNode node) {
            // A direct cast, so a record that is not a GalleryItem throws here instead of yielding
            // null like GetSelectedItem.
            return (GalleryItem)treeList.GetDataRecordByNode(node);
        }

        /// <summary>
        /// Yields post-order: every descendant of a node comes before the node itself.
        /// </summary>
        IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes) {
            foreach(TreeListNode node in nodes) {
                foreach(TreeListNode n in AllNodes(node.Nodes))
                    yield return n;
                yield return node;
            }
        }

        T OnResolveServiceEvent<T>() where T : class {
            if(ServiceResolve == null) {
                return null;
            }
            // Handlers are asked in subscription order. The first result of type T wins; results
            // of other types are skipped by the as-cast.
            foreach(ServiceResolveEventHandler action in ServiceResolve.GetInvocationList()) {
                T service = action(this, new ServiceResolveEventArgs(typeof(T))) as T;
                if(service != null)
                    return service;
            }
            return null;
        }

        IEnumerable<Control> GetAllControls(Control control) {
            var controls = control.Controls.Cast<Control>();
            // Deferred and recursive: descendants come first, then direct children. The starting
            // control itself is not included.
            return controls.SelectMany(ctrl => GetAllControls(ctrl)).Concat(controls);
        }

        /// <summary>
        /// Source of every service this controller uses. With no subscriber, commands, cursors and
        /// menus are skipped silently.
        /// </summary>
        public event ServiceResolveEventHandler ServiceResolve;
    }
}
