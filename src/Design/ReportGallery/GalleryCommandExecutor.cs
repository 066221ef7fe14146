/*
 * Runs the report designer's gallery commands and reports whether each one is available.
 * ExecCommand sends each command ID to a handler. Item commands read their target gallery item
 * from parameter 0 and, where needed, a second item from parameter 1. Most handlers that edit the
 * gallery follow the same order: get IReportGalleryService, bring in outside changes through
 * SyncGallery, change the service's item list inside ChangeGallery, then persist the affected
 * items through Save with an Add, Remove or Refresh change type. Copy writes serialized items to
 * the clipboard under a format named after GalleryItem, and paste and the paste status read them
 * back under that same format.
 */
namespace DevExpress.XtraReports.Design.ReportGallery {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.IO;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using DevExpress.DataAccess;
	using DevExpress.LookAndFeel.DesignService;
	using DevExpress.Utils.CommonDialogs;
	using DevExpress.XtraEditors;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.Design.Commands;
	using DevExpress.XtraReports.Extensions;
	using DevExpress.XtraReports.Import;
	using DevExpress.XtraReports.Localization;
	using DevExpress.XtraReports.ReportGallery;
	using DevExpress.XtraReports.UI;

	/// <summary>
	/// Handles gallery menu commands against the designer host given to the constructor;
	/// OnCommandStatus sets whether each command is supported and enabled.
	/// </summary>
	class GalleryCommandExecutor : CommandExecutorBase {
		const string fileFilter = "Report Gallery files (*.xml)|*.xml|All files (*.*)|*.*";
		/// <summary>
		/// Clipboard format name shared by copy, paste and the paste status check, so all three
		/// must use this one property.
		/// </summary>
		static string DataFormat { get { return typeof(GalleryItem).Name; } }

		bool IsSyncEnabled {
			get { return ReportGalleryExtension.Instance.EnableSynchronization; }
		}
		/// <summary>
		/// Returns false when no localization service is registered, so a missing service never
		/// blocks the layout commands.
		/// </summary>
		bool IsRestrictedByLocalization {
			get {
				ILocalizationService recourceService = this.designerHost.GetService<ILocalizationService>();
				return recourceService != null ? recourceService.RestrictsEditing : false;
			}
		}
		/// <summary>
		/// Created once in the constructor with the same host, and used both to check and to apply
		/// band templates.
		/// </summary>
		BandTemplateProcessor BandTemplateProcessor { get; }

		public GalleryCommandExecutor(IDesignerHost host) : base(host) {
			this.BandTemplateProcessor = new BandTemplateProcessor(host);
		}
		/// <summary>
		/// File-level commands are handled first because they take no parameters. Load and Refresh
		/// discard exceptions, while Save As reports them in an error box.
		/// </summary>
		public override void ExecCommand(CommandID cmdID) {
			if(cmdID == GalleryCommands.AddToGallery) {
				AddToGallery(this.selectionServ.GetSelectedComponents());
				return;
			}
			if(cmdID == GalleryCommands.LoadGallery) {
				try {
					LoadGallery();
				} catch(Exception) {
				}
				return;
			}
			if(cmdID == GalleryCommands.SaveGalleryAs) {
				try {
					SaveGalleryAs();
				} catch(Exception ex) {
					ShowErrorMessage(ex.Message, ReportStringId.CaptionGallery.GetString());
				}
				return;
			}
			if(cmdID == GalleryCommands.RefreshGallery) {
				try {
					RefreshGallery();
				} catch(Exception) {
				}
				return;
			}
			// Every remaining command needs a gallery item as parameter 0; if it is missing, the
			// command does nothing.
			GalleryItem galleryItem = GetParameter<GalleryItem>(0);
			if(galleryItem == null) { return; }
			if(cmdID == GalleryCommands.ApplyLayoutToReport) {
				// The confirmation runs before the no-undo wrapper, so declining leaves the report
				// untouched.
				if(this.CanApplyLayout()) {
					UndoEngineExtention.ExecuteWithoutUndo(this.designerHost, () => this.ApplyLayoutToReport(galleryItem));
				}
				return;
			}
			if(cmdID == GalleryCommands.ApplyLayoutToBand) {
				this.ApplyLayoutToBand(galleryItem); return;
			}
			if(cmdID == GalleryCommands.AddToReportStyleSheet) {
				AddToReportStyleSheet(galleryItem, GetGalleryItems()); return;
			}
			if(cmdID == GalleryCommands.AddToReportComponents) {
				this.AddToReportComponents(galleryItem); return;
			}
			if(cmdID == GalleryCommands.AddGalleryFolder) {
				AddGalleryFolder(galleryItem); return;
			}
			if(cmdID == GalleryCommands.CutGalleryItem) {
				// Cut is a copy followed by a delete, and parameter 1 names the item to select
				// once the cut item is gone.
				CopyGalleryItem(galleryItem, GetGalleryItems());
				DeleteGalleryItem(galleryItem, GetParameter<GalleryItem>(1));
				return;
			}
			if(cmdID == GalleryCommands.CopyGalleryItem) {
				CopyGalleryItem(galleryItem, GetGalleryItems()); return;
			}
			if(cmdID == GalleryCommands.PasteGalleryItem) {
				PasteGalleryItem(galleryItem); return;
			}
			if(cmdID == GalleryCommands.DeleteGalleryItem) {
				DeleteGalleryItem(galleryItem, GetParameter<GalleryItem>(1)); return;
			}
			if(cmdID == GalleryCommands.MoveGalleryItem) {
				MoveGalleryItem(galleryItem, GetParameter<GalleryItem>(1)); return;
			}
			if(cmdID == GalleryCommands.RenameGalleryItem) {
				RenameGalleryItem(galleryItem); return;
			}
		}

		/// <summary>
		/// Returns default(T) when the index is beyond the parameter array, so a call with one
		/// parameter gives null for index 1. Otherwise the value is cast directly and throws
		/// InvalidCastException if its type is wrong.
		/// </summary>
		T GetParameter<T>(int index) {
			if(parameters.Length <= index) return default(T);
			return (T)parameters[index];
		}
		void RefreshGallery() {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv != null) {
				SyncGallery(serv);
			}
		}
		/// <summary>
		/// Puts the service's current items into a new Gallery and writes it to the chosen file,
		/// replacing any existing file. Cancelling the dialog writes nothing.
		/// </summary>
		void SaveGalleryAs() {
			using(ISaveFileDialog dlg = DialogCreator.CreateSaveFileDialog()) {
				dlg.Filter = fileFilter;
				if(DialogRunner.ShowDialog(dlg, designerHost) != DialogResult.OK)
					return;
				Gallery gallery = new Gallery();
				gallery.Items.AddRange(GetGalleryItems());
				using(var file = File.Create(dlg.FileName)) {
					gallery.SaveTo(file);
				}
			}
		}
		/// <summary>
		/// Loading replaces the whole gallery, but only after the file parses, migrates and the
		/// user answers Yes to the warning.
		/// </summary>
		void LoadGallery() {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv == null)
				return;
			using(IOpenFileDialog dlg = DialogCreator.CreateOpenFileDialog()) {
				dlg.Filter = fileFilter;
				if(DialogRunner.ShowDialog(dlg, designerHost) != DialogResult.OK)
					return;
				if(!File.Exists(dlg.FileName))
					return;
				// The file stays open until the confirmation box closes and the gallery change has
				// finished.
				using(var file = File.OpenRead(dlg.FileName))
				try {
					var gallery = Gallery.CreateFrom(file);
					this.MigrateGallery(gallery);
					if(this.ShowMessageBox(ReportStringId.MsgLoadGallery.GetString(), ReportStringId.CaptionGallery.GetString(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
						return;
					// Items that have an SID are captured before the list is cleared. They are
					// saved as Removed against the loaded gallery, and then the loaded items are
					// copied into g and their SID-bearing items are saved as Added.
					serv.ChangeGallery(g => {
						var ownItems = serv.GetGalleryItems();
						var externalItemsWithSid = ownItems.Where(a => a.SID != null).ToList();
						var internalItemsWithSid = gallery.Items.Where(a => a.SID != null).ToList();
						ownItems.Clear();
						foreach(var item in gallery.Items) {
							ownItems.Add(item);
						}
						Save(gallery, externalItemsWithSid, GalleryChangeType.Remove);
						Save(g, gallery.Items, internalItemsWithSid, GalleryChangeType.Add);
					});
				} catch {
					this.ShowInfoMessage(ReportStringId.MsgBadGalleryFormat.GetString(), ReportStringId.CaptionGallery.GetString());
				}
			}
		}

		void ShowErrorMessage(string text, string caption) {
			this.ShowMessageBox(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		void ShowInfoMessage(string text, string caption) {
			this.ShowMessageBox(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			return this.ShowMessageBox(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}
		/// <summary>
		/// The message box is owned by the host's dialog owner window when IUIService is available,
		/// and has no owner otherwise.
		/// </summary>
		DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
			var uiService = designerHost.GetService<System.Windows.Forms.Design.IUIService>();
			var owner = uiService != null ? uiService.GetDialogOwnerWindow() : null;
			return XtraMessageBox.Show(designerHost.GetLookAndFeel(), owner, text, caption, buttons, icon, defaultButton);
		}
		/// <summary>
		/// Migration failures are discarded, so an unmigrated gallery still goes on to the
		/// confirmation and load.
		/// </summary>
		void MigrateGallery(Gallery gallery) {
			try {
				ReportGalleryExtension.Instance.MigrateGallery(gallery);
			}catch(Exception) { }
		}
		/// <summary>
		/// The layout-replacement question defaults to the second button (No), so pressing Enter
		/// does not replace the report.
		/// </summary>
		bool CanApplyLayout() {
			if(!DesignerHostHelper.CanClearComponents(designerHost)) {
				ShowErrorMessage(ReportStringId.MsgCantClearComponents.GetString(), ReportStringId.DefaultCaption.GetString());
				return false;
			}
			return this.ShowMessageBox(ReportStringId.MsgApplyReportLayout.GetString(), ReportStringId.CaptionGallery.GetString(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
		}
		/// <summary>
		/// Uses the first Band among the components created from the item; an item that yields no
		/// band throws ArgumentException, which ExecCommand does not catch.
		/// </summary>
		void ApplyLayoutToBand(GalleryItem galleryItem) {
			IEnumerable components = ReportGalleryExtension.Instance.CreateComponent(galleryItem) as IEnumerable;
			var template = components.OfType<Band>().FirstOrDefault();
			if(template == null)
				throw new ArgumentException("band");
			this.BandTemplateProcessor.ApplyTemplate(template);
		}
		/// <summary>
		/// Returns null when the gallery service is not registered.
		/// </summary>
		IEnumerable<GalleryItem> GetGalleryItems() {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv == null)
				return null;
			return serv.GetGalleryItems();
		}
		/// <summary>
		/// Does nothing unless synchronization is enabled. The item list is taken once, changed in
		/// place inside ChangeGallery, and LoadState runs afterwards.
		/// </summary>
		void SyncGallery(IReportGalleryService serv) {
			if(this.IsSyncEnabled) {
				IList<GalleryItem> items = serv.GetGalleryItems();
				serv.ChangeGallery(g => {
					GalleryChangesEventArgs args = GetChangesArgs(items);
					if(args.HasChanges)
						ApplyChanges(args, items);
				});
				serv.LoadState();
			}
		}
		GalleryChangesEventArgs GetChangesArgs(IList<GalleryItem> items) {
			GalleryChangesEventArgs args;
			ReportGalleryExtension.Instance.GetChanges(items, out args);
			return args;
		}
		/// <summary>
		/// Updates changed items first, then removes deleted ones, then appends new ones. First()
		/// throws if a changed or deleted ID is not already in the list, so every reported ID must
		/// exist locally.
		/// </summary>
		void ApplyChanges(GalleryChangesEventArgs args, IList<GalleryItem> galleryItems) {
			foreach(var item in args.ChangedItems) {
				GalleryItem galleryItem = galleryItems.Where(x => x.ID == item.ID).First();
				galleryItem.DisplayName = item.DisplayName;
				galleryItem.SID = item.SID;
			}
			foreach(var item in args.DeletedItems) {
				GalleryItem galleryItem = galleryItems.Where(x => x.ID == item.ID).First();
				galleryItems.Remove(galleryItem);
			}
			foreach(var item in args.NewItems) {
				galleryItems.Add(item);
			}
		}
		/// <summary>
		/// The new folder takes the container's ItemKind. If the container was removed during sync,
		/// the root container for that kind is used instead, and then the service's rename is
		/// started and the result saved as Refresh.
		/// </summary>
		void AddGalleryFolder(GalleryItem container) {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv != null) {
				SyncGallery(serv);
				GalleryItem newItem = new GalleryItem { DisplayName = ReportStringId.MsgNewFolderName.GetString(), ItemKind = container.ItemKind };
				if(!serv.GetGalleryItems().Contains(container))
					container = GetRootContainer(serv, newItem);
				AddGalleryItems(serv, new[] { newItem }, container);
				serv.RenameGalleryItem(g => Save(g, new[] { newItem }, GalleryChangeType.Refresh));
			}
		}
		/// <summary>
		/// New IDs are assigned relative to the container before the items are added, and
		/// afterwards the first item is selected, so items must not be empty.
		/// </summary>
		void AddGalleryItems(IReportGalleryService serv, IList<GalleryItem> items, GalleryItem container) {
			var galleryItems = serv.GetGalleryItems();
			serv.ChangeGallery(g => {
				container.UpdateNewItemsIDs(g, items);
				foreach(var item in items) {
					galleryItems.Add(item);
				}
				Save(g, galleryItems, items, GalleryChangeType.Add);
			});
			serv.SetSelectedItem(items[0].ID);
		}
		/// <summary>
		/// The top item comes first and its nested items follow, so a paste rebuilds the subtree
		/// and uses items[0] to decide the target container.
		/// </summary>
		void CopyGalleryItem(GalleryItem galleryItem, IEnumerable<GalleryItem> galleryItems) {
			var items = new List<GalleryItem> { galleryItem };
			items.AddRange(galleryItem.GetNestedItems(galleryItems));
			byte[] data = GalleryItemsClipboardHelper.CreateDataObject(items);
			SetClipboardData(data);
		}
		/// <summary>
		/// Clipboard items are deserialized before sync; if the chosen container disappeared during
		/// sync, the pasted items go into the root container matching the first item's kind.
		/// </summary>
		void PasteGalleryItem(GalleryItem container) {
			byte[] data = Clipboard.GetData(DataFormat) as byte[];
			var items = GalleryItemsClipboardHelper.CreateGalleryItems(data);
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv != null) {
				SyncGallery(serv);
				if(!serv.GetGalleryItems().Contains(container))
					container = GetRootContainer(serv, items[0]);
				AddGalleryItems(serv, items, container);
			}
		}
		/// <summary>
		/// Selection moves before removal: to prevItem when it is given, otherwise to the ID held
		/// in the item's SID. MoveGalleryItem stores a container ID in SID, so here that selects
		/// the container.
		/// </summary>
		void DeleteGalleryItem(GalleryItem item, GalleryItem prevItem) {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv == null) return;
			SyncGallery(serv);
			var galleryItems = serv.GetGalleryItems();
			if(!galleryItems.Contains(item))
				return;
			serv.SetSelectedItem(prevItem != null ? prevItem.ID : item.SID);
			serv.ChangeGallery(g => {
				var items = new List<GalleryItem> { item };
				// The item and all its nested items are removed together and reported as one
				// Remove change.
				items.AddRange(item.GetNestedItems(galleryItems));
				items.ForEach(gi => galleryItems.Remove(gi));
				Save(g, galleryItems, items, GalleryChangeType.Remove);
			});
		}
		/// <summary>
		/// Copies the whole current list into g before recording the changed items; the
		/// three-argument overload records changes without copying.
		/// </summary>
		static void Save(Gallery gallery, IEnumerable<GalleryItem> items, IEnumerable<GalleryItem> changedItems, GalleryChangeType changeType) {
			gallery.CopyFrom(items);
			Save(gallery, changedItems, changeType);
		}
		static void Save(Gallery gallery, IEnumerable<GalleryItem> changedItems, GalleryChangeType changeType) {
			ReportGalleryExtension.Instance.SaveGalleryChanges(gallery, changedItems, changeType);
		}
		/// <summary>
		/// Rename goes ahead only if the item still exists after sync or the user restores it.
		/// </summary>
		void RenameGalleryItem(GalleryItem galleryItem) {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv != null) {
				this.SyncGallery(serv);
				if(HasItemToRename(serv, galleryItem))
					serv.RenameGalleryItem(g => Save(g, new[] { serv.GetSelectedItem() }, GalleryChangeType.Refresh));
			}
		}
		/// <summary>
		/// Every step inside the block, including Save, runs only when sync reports changes from
		/// outside.
		/// </summary>
		void MoveGalleryItem(GalleryItem item, GalleryItem targetItem) {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv == null)
				return;
			var items = serv.GetGalleryItems();
			// Taken before ApplyChanges, which can overwrite SID on the same item object.
			string savedSID = item.SID;
			serv.ChangeGallery(g => {
				GalleryChangesEventArgs args = GetChangesArgs(items);
				if(args.HasChanges) {
					ApplyChanges(args, items);
					// If the moved item was deleted elsewhere, the user is offered a restore. If
					// only the target is gone, the item is re-parented to its root container.
					// Otherwise the saved SID is put back.
					if(!items.Contains(item)) {
						RestoreItem(serv, items, item);
					} else if(!items.Contains(targetItem)) {
						GalleryItem root = GetRootContainer(serv, item);
						item.SID = root.ID;
					} else {
						item.SID = savedSID;
					}
					Save(g, items, new[] { item }, GalleryChangeType.Refresh);
				}
			});
			serv.LoadState();
		}
		bool HasItemToRename(IReportGalleryService serv, GalleryItem item) {
			var items = serv.GetGalleryItems();
			if(items.Contains(item))
				return true;
			return RestoreItem(serv, items, item);
		}
		/// <summary>
		/// On Yes, the gallery restores the item plus any related items, adds them all, saves them
		/// as Add, and selects the last restored one. The method returns true only when a selection
		/// was made.
		/// </summary>
		bool RestoreItem(IReportGalleryService serv, IList<GalleryItem> galleryItems, GalleryItem item) {
			if(XtraMessageBox.Show(DesignLookAndFeelHelper.GetLookAndFeel(this.designerHost), string.Format(ReportStringId.MsgRestoreDeletedItem.GetString(), item.DisplayName), ReportStringId.CaptionGallery.GetString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				GalleryItem itemToSelect = null;
				serv.ChangeGallery(g => {
					var restoredItems = g.RestoreItem(item);
					foreach(var restoredItem in restoredItems) {
						galleryItems.Add(restoredItem);
					}
					itemToSelect = restoredItems.Last();
					Save(g, galleryItems, restoredItems, GalleryChangeType.Add);
				});
				if(itemToSelect != null) {
					serv.SetSelectedItem(itemToSelect.ID);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The clipboard is cleared before the write. If the clipboard is busy, SetData throws
		/// ExternalException, which is discarded, so the copy is silently lost.
		/// </summary>
		static void SetClipboardData(byte[] data) {
			try {
				Clipboard.Clear();
				Clipboard.SetData(DataFormat, data);
			}catch(ExternalException) { }
		}
		/// <summary>
		/// The item's Content bytes are read as a report layout and converted onto the root report
		/// through ReportConverterRunner.
		/// </summary>
		void ApplyLayoutToReport(GalleryItem galleryItem) {
			using(var stream = new MemoryStream(galleryItem.Content)) {
				new ReportConverterRunner(this.RootReport, this.designerHost).Run(() => new RepxConverter().Convert(stream));
			}
		}
		/// <summary>
		/// Styles are collected from the item and its related items; if there are none, nothing
		/// happens.
		/// </summary>
		void AddToReportStyleSheet(GalleryItem galleryItem, IEnumerable<GalleryItem> items) {
			var styles = galleryItem.GetAllStyles(items, ReportGalleryExtension.Instance, ReportGalleryExtension.CreateComponents(ReportGalleryExtension.Instance, galleryItem)).ToList();
			if(styles.Count == 0)
				return;
			string desc = string.Format("Add {0} object", typeof(XRControlStyle).Name);
			// All styles are added in one designer transaction, with change notifications around
			// the StyleSheet property. The commit sits in finally, so it runs even if adding a
			// style throws.
			var transaction = designerHost.CreateTransaction(desc);
			try {
				var descriptor = Accessor.GetPropertyDescriptor(this.RootReport, "StyleSheet");
				changeServ.OnComponentChanging(this.RootReport, descriptor);
				foreach(var style in styles) {
					designerHost.AddToContainer(style, style.Name, true);
					this.RootReport.StyleSheet.Add(style);
				}
				changeServ.OnComponentChanged(this.RootReport, descriptor, null, null);
			} finally {
				transaction.Commit();
			}
			// Selects the last added style so the property grid shows it.
			this.selectionServ.SetSelectedComponents(new object[] { styles.Last() });
		}
		/// <summary>
		/// Each created IComponent is added with useDefaultSettings false, and the last one is
		/// selected.
		/// </summary>
		void AddToReportComponents(GalleryItem galleryItem) {
			IEnumerable components = ReportGalleryExtension.Instance.CreateComponent(galleryItem) as IEnumerable;
			var items = new List<IComponent>(components.OfType<IComponent>());
			foreach(var c in items) {
				this.AddToContainer(c, false);
			}
			if(items.Count > 0)
				this.selectionServ.SetSelectedComponents(new object[] { items.Last() });
		}
		void AddToContainer(IComponent c, bool useDefaultSettings) {
			string name;
			if(TryGetName(c, out name))
				this.designerHost.AddToContainer(c, name, useDefaultSettings);
			else
				this.designerHost.AddToContainer(c, useDefaultSettings);
		}
		/// <summary>
		/// Data components keep their own Name; all other components get a name generated by the
		/// host.
		/// </summary>
		static bool TryGetName(IComponent c, out string name) {
			if(c is IDataComponent) {
				name = ((IDataComponent)c).Name;
				return true;
			}
			name = string.Empty;
			return false;
		}
		
		/// <summary>
		/// Adds an item built from the selected components under the root container for its kind;
		/// nothing is added when no item can be built or no such container exists.
		/// </summary>
		void AddToGallery(IEnumerable components) {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv == null)
				return;
			SyncGallery(serv);
			var controls = components.OfType<XRControl>();
			if(controls.Count() > 0) {
				// Report controls are ordered by their left edge, so controls at LeftF 120, 10 and
				// 50 are stored in the order 10, 50, 120. With no XRControls, the original order
				// is kept.
				components = controls.OrderBy(control => control.LeftF);
			}
			GalleryItem item = ReportGalleryExtension.Instance.CreateGalleryItem(components);
			if(item == null)
				return;
			item.DisplayName = NameCreationService.GetName(components);
			GalleryItem container = GetRootContainer(serv, item);
			if(container != null) {
				AddGalleryItems(serv, new[] { item }, container);
			}
		}
		/// <summary>
		/// Returns null when no item has the container ID for the item's kind.
		/// </summary>
		GalleryItem GetRootContainer(IReportGalleryService serv, GalleryItem item) {
			string containerID = ItemKind.GetContainerID(item.ItemKind);
			return serv.GetGalleryItems().Where(x => x.ID == containerID).FirstOrDefault();
		}
		/// <summary>
		/// Every command branch sets Supported and Enabled from the current gallery selection or
		/// clipboard; IDs that match no branch are left unchanged.
		/// </summary>
		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand cmd = (MenuCommand)sender;
			if(cmd.CommandID == GalleryCommands.AddToGallery) { OnStatusAddToGallery(cmd); return; }
			if(cmd.CommandID == GalleryCommands.ApplyLayoutToReport) { OnStatusApplyLayoutToReport(cmd); return; }
			if(cmd.CommandID == GalleryCommands.ApplyLayoutToBand) { OnStatusApplyBandTemplate(cmd); return; }
			if(cmd.CommandID == GalleryCommands.AddToReportStyleSheet) { OnStatusAddToReportStyleSheet(cmd); return; }
			if(cmd.CommandID == GalleryCommands.AddToReportComponents) { OnStatusGalleryItemKind(cmd, "Component"); return; }
			if(cmd.CommandID == GalleryCommands.AddGalleryFolder) { OnStatusGalleryItemKind(cmd, ItemKind.Containers); return; }
			if(cmd.CommandID == GalleryCommands.CutGalleryItem) { OnStatusCutGalleryItem(cmd); return; }
			// Copy and Delete use the same rule as Cut: any selected item that is not a root
			// container.
			if(cmd.CommandID == GalleryCommands.CopyGalleryItem) { OnStatusCutGalleryItem(cmd); return; }
			if(cmd.CommandID == GalleryCommands.PasteGalleryItem) { OnStatusPasteGalleryItem(cmd); return; }
			if(cmd.CommandID == GalleryCommands.DeleteGalleryItem) { OnStatusCutGalleryItem(cmd); return; }
			if(cmd.CommandID == GalleryCommands.LoadGallery) { OnStatusAlwaysEnabled(cmd); return; }
			if(cmd.CommandID == GalleryCommands.SaveGalleryAs) { OnStatusAlwaysEnabled(cmd); return; }
			if(cmd.CommandID == GalleryCommands.RefreshGallery) { OnStatusAlwaysEnabled(cmd); return; }
			if(cmd.CommandID == GalleryCommands.RenameGalleryItem) { OnStatusAlwaysEnabled(cmd); return; }
			if(cmd.CommandID == GalleryCommands.MoveGalleryItem) { OnStatusAlwaysEnabled(cmd); return; }
		}
		void OnStatusAlwaysEnabled(MenuCommand cmd) {
			cmd.Supported = cmd.Enabled = true;
		}
		void OnStatusAddToReportStyleSheet(MenuCommand cmd) {
			var selectedItem = this.GetSelectedItem();
			// A style container is enabled only if at least one nested item has kind "Style".
			if(selectedItem != null && selectedItem.ItemKind == "StyleContainer") {
				var items = this.GetGalleryItems();
				bool enabled = selectedItem.GetNestedItems(items).Any(gi => string.Equals(gi.ItemKind, "Style"));
				cmd.Supported = cmd.Enabled = enabled;
			} else {
				cmd.Supported = cmd.Enabled = selectedItem != null && selectedItem.ItemKind == "Style";
			}
		}
		void OnStatusApplyBandTemplate(MenuCommand cmd) {
			var item = this.GetSelectedItem();
			// A band item stays supported while its template cannot be applied, so the command
			// shows but is disabled.
			cmd.Supported = item != null && item.ItemKind == "Band" && !this.IsRestrictedByLocalization;
			if(cmd.Supported) { cmd.Enabled = this.BandTemplateProcessor.CanApplyBandTemplate(item); }
		}
		void OnStatusApplyLayoutToReport(MenuCommand cmd) {
			var item = GetSelectedItem();
			cmd.Supported = cmd.Enabled = item != null && item.ItemKind == "Report" && !this.IsRestrictedByLocalization;
		}
		void OnStatusGalleryItemKind(MenuCommand cmd, params string[] kinds) {
			var item = GetSelectedItem();
			cmd.Supported = cmd.Enabled = item != null && item.AnyKind(kinds);
		}
		void OnStatusPasteGalleryItem(MenuCommand cmd) {
			// Reads and deserializes the clipboard on every status query, and checks only the
			// first item against the selected container.
			byte[] data = Clipboard.GetData(DataFormat) as byte[];
			var items = GalleryItemsClipboardHelper.CreateGalleryItems(data);
			var selectedItem = GetSelectedItem();
			cmd.Supported = cmd.Enabled = items != null && items.Count > 0 && selectedItem != null && CanPasteToContainer(items[0], selectedItem);
		}
		/// <summary>
		/// Root containers can never be pasted; any other item needs the selected item's kind to
		/// equal the container kind that ItemKind maps it to.
		/// </summary>
		static bool CanPasteToContainer(GalleryItem item, GalleryItem container) {
			string containerKind;
			ItemKind.TryGetContainerKind(item.ItemKind, out containerKind);
			return !item.IsRootContainer && string.Equals(containerKind, container.ItemKind);
		}
		void OnStatusCutGalleryItem(MenuCommand cmd) {
			var item = GetSelectedItem();
			cmd.Supported = cmd.Enabled = item != null && !item.IsRootContainer;
		}
		GalleryItem GetSelectedItem() {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			if(serv == null)
				return null;
			return serv.GetSelectedItem();
		}
		void OnStatusAddToGallery(MenuCommand cmd) {
			IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
			// Needs both the gallery service and selected components from which the extension can
			// build an item.
			cmd.Supported = cmd.Enabled = ReportGalleryExtension.Instance.CanCreateGalleryItem(selectionServ.GetSelectedComponents()) && serv != null;
		}
	}
}
