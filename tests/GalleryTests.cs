/*
 * Exercises the report gallery and several designer editors end to end. It covers gallery commands
 * that copy bands, styles and layouts into a report, and the gallery tree's context menu,
 * renaming, dragging and copy-paste between folders. It also covers refresh with synchronization,
 * command limits for a focused panel, parent lookup for new controls, favorite properties, pivot
 * grid editors and pages, band ordering nodes, and cross-tab style and layout editors. Gallery and
 * favorite-property folders and the synchronization flag are static, so tests that touch them
 * redirect or set them and restore them in Dispose or a finally block. Gallery tests check both
 * in-memory items and what Stored reloads from disk, and raise protected tree handlers through
 * reflection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.CrossTab;
using DevExpress.XtraReports.Design.FavoriteProperties;
using DevExpress.XtraReports.Design.Frames;
using DevExpress.XtraReports.Design.PivotGrid;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.FavoriteProperties;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars.Docking;
using Xunit;

namespace Tests {
	public class GalleryTests {
		/// <summary>
		/// Gives a test its own gallery. It redirects the static storage folder to a unique
		/// temporary one, removes the designer's existing gallery service and docks a new gallery
		/// panel, which then answers as the host's IReportGalleryService. Dispose disposes the
		/// panel, restores the folder and deletes the temporary one, so it must be disposed before
		/// the designer, as the nested using statements do.
		/// </summary>
		sealed class GalleryPanel : IDisposable {
			/// <summary>
			/// Initialized before the constructor body runs, so it holds the folder in effect
			/// before this instance replaces it.
			/// </summary>
			readonly string oldFolder = ReportGalleryExtension.Folder;
			readonly string folder = Path.Combine(Path.GetTempPath(), "gallery-" + Guid.NewGuid().ToString("N"));
			readonly OpenDesigner designer;
			public readonly ReportGalleryDockPanel Panel;
			public GalleryPanel(OpenDesigner designer) {
				this.designer = designer;
				ReportGalleryExtension.Folder = folder;
				designer.Panel.GetService<IServiceContainer>().RemoveService(typeof(IReportGalleryService));
				Panel = new ReportGalleryDockPanel(designer.Tool.DesignForm.DesignDockManager, DockingStyle.Right) { XRDesignPanel = designer.Panel };
			}
			/// <summary>
			/// Looked up through the host on each access, so it reflects whichever service the
			/// designer currently has registered; the tests expect that to be the panel.
			/// </summary>
			public IReportGalleryService Service { get { return designer.Host.GetService<IReportGalleryService>(); } }
			/// <summary>
			/// The gallery control is the panel's first child, and its tree list is the view the
			/// tests click, edit and drag in.
			/// </summary>
			public ReportGalleryTreeList Tree { get { return ((XRDesignReportGallery)Panel.Controls[0]).ReportGalleryTreeList; } }
			/// <summary>
			/// Single throws when no item or more than one has this display name, so callers depend
			/// on names being unique in the gallery.
			/// </summary>
			public GalleryItem Item(string displayName) {
				return Service.GetGalleryItems().Single(x => x.DisplayName == displayName);
			}
			/// <summary>
			/// Reloads the gallery from the storage folder and fails the test if nothing loads, so
			/// assertions on the result check what was persisted.
			/// </summary>
			public Gallery Stored() {
				Gallery gallery;
				Assert.True(ReportGalleryExtension.Instance.TryLoadGallery(out gallery));
				return gallery;
			}
			public void Dispose() {
				Panel.Dispose();
				ReportGalleryExtension.Folder = oldFolder;
				if(Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}
		/// <summary>
		/// Answers a UITypeEditor's request for IWindowsFormsEditorService with itself and passes
		/// other requests to Services, returning null when none is set. DropDownControl records the
		/// control the editor shows and runs Pick on it, which lets a test choose a value while the
		/// editor waits. Dialogs always return Cancel.
		/// </summary>
		sealed class DropDownService : System.Windows.Forms.Design.IWindowsFormsEditorService, IServiceProvider {
			public Control DroppedDown;
			public IServiceProvider Services;
			public Action<Control> Pick;
			public object GetService(Type serviceType) { return serviceType == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService) ? this : Services?.GetService(serviceType); }
			public void DropDownControl(Control control) {
				DroppedDown = control;
				Pick?.Invoke(control);
			}
			public void CloseDropDown() { }
			public DialogResult ShowDialog(Form dialog) { return DialogResult.Cancel; }
		}
		/// <summary>
		/// Supplies only the instance being edited: it has no container, property descriptor or
		/// services, and always allows the change.
		/// </summary>
		sealed class FieldContext : ITypeDescriptorContext {
			public FieldContext(object instance) { Instance = instance; }
			public IContainer Container { get { return null; } }
			public object Instance { get; }
			public PropertyDescriptor PropertyDescriptor { get { return null; } }
			public object GetService(Type serviceType) { return null; }
			public void OnComponentChanged() { }
			public bool OnComponentChanging() { return true; }
		}
		/// <summary>
		/// The DisplayName attribute gives Product a caption that differs from its name, which lets
		/// the pivot grid page test tell captions from field names.
		/// </summary>
		public sealed class Sale {
			[DisplayName("Product name")]
			public string Product { get; set; }
			public decimal Amount { get; set; }
		}
		/// <summary>
		/// Runs a designer menu command by ID with the given argument; gallery commands receive the
		/// item to act on this way.
		/// </summary>
		static void Invoke(OpenDesigner designer, CommandID id, object arg) {
			designer.Panel.GetService<IMenuCommandService>().FindCommand(id).Invoke(arg);
		}
		/// <summary>
		/// Packs components into a gallery item without storing it in any gallery.
		/// </summary>
		static GalleryItem ItemOf(params System.ComponentModel.IComponent[] components) {
			return ReportGalleryExtension.Instance.CreateGalleryItem(components);
		}

		/// <summary>
		/// The header's label is named title. After the command, the container therefore holds a
		/// new label under that name. It is parented to a copy of the header that keeps its height
		/// of 30, is sited under its own name and becomes the primary selection.
		/// </summary>
		[Fact]
		public void ApplyLayoutToBandInsertsACopyOfTheGalleryBandWithItsControlsIntoTheReport() {
			using(OpenDesigner designer = new OpenDesigner()) {
				PageHeaderBand header = new PageHeaderBand() { HeightF = 30 };
				header.Controls.Add(new XRLabel() { Name = "title", Text = "Title" });
				Invoke(designer, GalleryCommands.ApplyLayoutToBand, ItemOf(header));
				PageHeaderBand added = (PageHeaderBand)designer.Report.Bands[BandKind.PageHeader];
				Assert.NotSame(header, added);
				Assert.Equal(30, added.HeightF);
				XRLabel title = (XRLabel)designer.Host.Container.Components["title"];
				Assert.Same(added, title.Parent);
				Assert.Equal("Title", title.Text);
				Assert.Same(added, designer.Host.Container.Components[added.Site.Name]);
				Assert.Same(added, designer.Host.GetService<ISelectionService>().PrimarySelection);
			}
		}
		/// <summary>
		/// Single requires that the report's style sheet held no other style. The copy keeps the
		/// gallery style's name, warm, and its orange back color.
		/// </summary>
		[Fact]
		public void AddToReportStyleSheetAddsTheGalleryStyleToTheReportAndSelectsIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRControlStyle style = new XRControlStyle() { Name = "warm", BackColor = Color.Orange };
				Invoke(designer, GalleryCommands.AddToReportStyleSheet, ItemOf(style));
				XRControlStyle added = designer.Report.StyleSheet.Single();
				Assert.NotSame(style, added);
				Assert.Equal(Color.Orange, added.BackColor);
				Assert.Same(added, designer.Host.Container.Components["warm"]);
				Assert.Same(added, designer.Host.GetService<ISelectionService>().PrimarySelection);
			}
		}
		/// <summary>
		/// Runs the converter with a layout holding a page header and a detail band. Afterwards the
		/// report's bands are exactly the layout's, in order, and no components named label or
		/// detail remain. The layout's own caption object is registered, and the layout's band
		/// collection is empty, so its bands were moved rather than copied.
		/// </summary>
		[Fact]
		public void ApplyingAReportLayoutSwapsTheReportsBandsAndControlsForTheLayoutsOnes() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XtraReport layout = new XtraReport();
				PageHeaderBand header = new PageHeaderBand() { Name = "header" };
				header.Controls.Add(new XRLabel() { Name = "caption", Text = "Caption" });
				layout.Bands.Add(header);
				layout.Bands.Add(new DetailBand() { Name = "layoutDetail", HeightF = 60 });
				new ReportConverterRunner(designer.Report, designer.Host).Run(() => layout);
				Assert.Equal(new[] { "header", "layoutDetail" }, designer.Report.Bands.Cast<Band>().Select(x => x.Name));
				Assert.Null(designer.Host.Container.Components["label"]);
				Assert.Null(designer.Host.Container.Components["detail"]);
				Assert.Same(header.Controls[0], designer.Host.Container.Components["caption"]);
				Assert.Equal(60, designer.Report.Bands[BandKind.Detail].HeightF);
				Assert.Empty(layout.Bands);
			}
		}
		/// <summary>
		/// Registers a focus handler whose predicate reads galleryFocused and whose adjuster
		/// applies the gallery command limits. After an idle pass with the flag true, CollapseAll
		/// is disabled and invoking it leaves the first band expanded. After the flag turns false
		/// and another idle pass runs, the command is enabled again and collapses the band.
		/// </summary>
		[Fact]
		public void CommandsLimitedForAFocusedPanelComeBackWhenTheFocusLeavesIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				bool galleryFocused = true;
				designer.Host.GetService<IFocusedControlService>().RegisterHandler(() => galleryFocused, x => new CommandAdjuster().AdjustGalleryCommands(x), "gallery");
				MenuCommand collapseAll = designer.Panel.GetService<IMenuCommandService>().FindCommand(BandCommands.CollapseAll);
				Application.RaiseIdle(EventArgs.Empty);
				Assert.False(collapseAll.Enabled);
				collapseAll.Invoke();
				Assert.True(designer.Report.Bands[0].Expanded);
				galleryFocused = false;
				Application.RaiseIdle(EventArgs.Empty);
				Assert.True(collapseAll.Enabled);
				collapseAll.Invoke();
				Assert.False(designer.Report.Bands[0].Expanded);
			}
		}
		/// <summary>
		/// Checks FindParent three ways. With the label selected, a new label goes to the detail
		/// band. With the header selected, it goes into the header, while a DetailBand still
		/// resolves to the existing detail band. Once drag bounds start inside the header, the
		/// header wins even though the label is selected.
		/// </summary>
		[Fact]
		public void NewControlsGoToTheControlUnderTheDragStartOrElseUpFromTheSelectionToAControlThatTakesThem() {
			using(OpenDesigner designer = new OpenDesigner()) {
				PageHeaderBand header = new PageHeaderBand() { Name = "header", HeightF = 50 };
				designer.Report.Bands.Add(header);
				designer.Host.Container.Add(header, "header");
				ISelectionService selection = designer.Host.GetService<ISelectionService>();
				selection.SetSelectedComponents(new[] { designer.Label });
				Assert.Same(designer.Report.Bands[BandKind.Detail], ParentSearchHelper.FindParent(designer.Report, typeof(XRLabel), designer.Host));
				selection.SetSelectedComponents(new[] { header });
				Assert.Same(header, ParentSearchHelper.FindParent(designer.Report, typeof(XRLabel), designer.Host));
				Assert.Same(designer.Report.Bands[BandKind.Detail], ParentSearchHelper.FindParent(designer.Report, typeof(DetailBand), designer.Host));
				selection.SetSelectedComponents(new[] { designer.Label });
				IBandViewInfoService view = designer.Host.GetService<IBandViewInfoService>();
				// Update makes the view paint any invalid area now, so the band view infos are
				// current before BandBounds is read.
				view.View.Update();
				RectangleF headerBounds = view.ViewInfos.Single(x => x.Band == header).BandBounds;
				// The drag start is given in screen coordinates, five pixels in from the header's
				// top-left corner.
				Point start = view.View.PointToScreen(Point.Round(new PointF(headerBounds.X + 5, headerBounds.Y + 5)));
				designer.Host.GetService<CapturePaintService>().DragBounds = new RectangleF(start, new SizeF(20, 20));
				Assert.Same(header, ParentSearchHelper.FindParent(designer.Report, typeof(XRLabel), designer.Host));
			}
		}
		/// <summary>
		/// With the label selected and no argument, AddToGallery stores it as an item named label
		/// under the Controls folder, whose ID is ControlContainer. It selects the item, persists
		/// it and shows it as the folder's only child node.
		/// </summary>
		[Fact]
		public void AddToGalleryStoresTheSelectedControlsInTheirFolderAndShowsThemThere() {
			using(OpenDesigner designer = new OpenDesigner())
			using(GalleryPanel gallery = new GalleryPanel(designer)) {
				Assert.Same(gallery.Panel, gallery.Service);
				designer.Host.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label });
				Invoke(designer, GalleryCommands.AddToGallery, null);
				GalleryItem item = gallery.Item("label");
				Assert.Equal("ControlContainer", item.SID);
				Assert.Same(item, gallery.Service.GetSelectedItem());
				Assert.Equal("label", gallery.Stored().Items.Single(x => x.ID == item.ID).DisplayName);
				TreeListNode folder = gallery.Tree.Nodes.Cast<TreeListNode>().Single(x => gallery.Tree.GetDataRecordByNode(x) == gallery.Item("Controls"));
				Assert.Equal(new[] { "label" }, folder.Nodes.Cast<TreeNode>().Select(x => x.Text));
			}
		}
		[Fact]
		public void TheItemsContextMenuOffersTheCommandsForItsKindAndDeletesTheItemWithItsNestedItems() {
			using(OpenDesigner designer = new OpenDesigner())
			using(GalleryPanel gallery = new GalleryPanel(designer)) {
				designer.Host.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label });
				Invoke(designer, GalleryCommands.AddToGallery, null);
				GalleryItem item = gallery.Item("label");
				TreeListNode node = gallery.Tree.FocusedNode;
				Assert.Same(item, gallery.Tree.GetDataRecordByNode(node));
				Point point = Point.Round(new PointF(node.Bounds.X + 2, node.Bounds.Y + 2));
				// Raises the protected OnMouseUp handler with a right click two pixels inside the
				// focused node, which opens the command service's context menu for that item.
				typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gallery.Tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0) });
				ContextMenuStrip menu = ((ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>()).ContextMenu;
				// The localized texts for Cut, Copy, Delete and Rename, in that order, must match
				// the menu exactly, so a control item gets no other commands.
				Assert.Equal(new[] { "UD_GallMenu_Cut", "UD_GallMenu_Copy", "UD_GallMenu_Delete", "UD_GallMenu_Rename" }.Select(x => ReportLocalizer.GetString((ReportStringId)Enum.Parse(typeof(ReportStringId), x))),
					menu.Items.OfType<ToolStripMenuItem>().Select(x => x.Text));
				// Clicking Delete removes the item from the gallery and from storage and moves the
				// selection to its folder, ControlContainer.
				menu.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == ReportStringId.UD_GallMenu_Delete.GetString()).PerformClick();
				menu.Close();
				Assert.DoesNotContain(item, gallery.Service.GetGalleryItems());
				Assert.DoesNotContain(gallery.Stored().Items, x => x.ID == item.ID);
				Assert.Equal("ControlContainer", gallery.Service.GetSelectedItem().ID);
			}
		}
		[Fact]
		public void ANewFolderIsRenamedInPlaceToANameNoOtherItemInItsFolderHas() {
			using(OpenDesigner designer = new OpenDesigner())
			using(GalleryPanel gallery = new GalleryPanel(designer)) {
				designer.Host.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label });
				Invoke(designer, GalleryCommands.AddToGallery, null);
				// The Controls folder item passed as argument becomes the parent; the new folder
				// is selected and label editing is switched on.
				Invoke(designer, GalleryCommands.AddGalleryFolder, gallery.Item("Controls"));
				GalleryItem folder = gallery.Service.GetSelectedItem();
				Assert.Equal(ReportStringId.MsgNewFolderName.GetString(), folder.DisplayName);
				Assert.Equal("ControlContainer", folder.SID);
				Assert.True(folder.IsContainer);
				Assert.True(gallery.Tree.LabelEdit);
				TreeListNode node = gallery.Tree.FocusedNode;
				MethodInfo endEdit = typeof(TreeView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance);
				// Ends the in-place edit through the protected tree handler. Trimmed, the text
				// equals the label item already in the same folder, so the rename is rejected and
				// the default name stays.
				endEdit.Invoke(gallery.Tree, new object[] { new NodeLabelEditEventArgs(node, " label ") });
				Assert.Equal(ReportStringId.MsgNewFolderName.GetString(), folder.DisplayName);
				// Surrounding spaces are trimmed, so Shared is accepted, and the node text, the
				// stored item and the label editing flag all follow.
				endEdit.Invoke(gallery.Tree, new object[] { new NodeLabelEditEventArgs(node, " Shared ") });
				Assert.Equal("Shared", folder.DisplayName);
				Assert.Equal("Shared", node.Text);
				Assert.False(gallery.Tree.LabelEdit);
				Assert.Equal("Shared", gallery.Stored().Items.Single(x => x.ID == folder.ID).DisplayName);
			}
		}
		[Fact]
		public void ADroppedItemMovesIntoAFolderOfItsKindOnly() {
			using(OpenDesigner designer = new OpenDesigner())
			using(GalleryPanel gallery = new GalleryPanel(designer)) {
				designer.Host.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label });
				Invoke(designer, GalleryCommands.AddToGallery, null);
				Invoke(designer, GalleryCommands.AddGalleryFolder, gallery.Item("Controls"));
				GalleryItem folder = gallery.Service.GetSelectedItem();
				GalleryItem item = gallery.Item("label");
				// A control item dragged over the Styles folder gets None, while over a folder
				// created under Controls it gets Move.
				DragEventArgs styles = DragOnto(gallery, item, gallery.Item("Styles"), "OnDragOver");
				Assert.Equal(DragDropEffects.None, styles.Effect);
				Assert.Equal(DragDropEffects.Move, DragOnto(gallery, item, folder, "OnDragOver").Effect);
				// The drop makes the folder's ID the item's SID, both in memory and in storage,
				// and the item becomes the folder node's first child.
				DragOnto(gallery, item, folder, "OnDragDrop");
				Assert.Equal(folder.ID, item.SID);
				Assert.Equal(folder.ID, gallery.Stored().Items.Single(x => x.ID == item.ID).SID);
				Assert.Same(item, gallery.Tree.GetDataRecordByNode((TreeListNode)NodeOf(gallery, folder).Nodes[0]));
			}
		}
		/// <summary>
		/// Searches nodes at every depth; Single throws if the item has no node or more than one.
		/// </summary>
		static TreeListNode NodeOf(GalleryPanel gallery, GalleryItem item) {
			return AllNodes(gallery.Tree.Nodes).Single(x => gallery.Tree.GetDataRecordByNode(x) == item);
		}
		/// <summary>
		/// Depth-first, yielding each node before the nodes in its child collection.
		/// </summary>
		static System.Collections.Generic.IEnumerable<TreeListNode> AllNodes(TreeNodeCollection nodes) {
			foreach(TreeListNode node in nodes) {
				yield return node;
				foreach(TreeListNode child in AllNodes(node.Nodes))
					yield return child;
			}
		}
		/// <summary>
		/// Puts the dragged item's tree node into the data under the TreeListNode type. It aims two
		/// pixels in from the target node's left edge and halfway down, converted to screen
		/// coordinates as DragEventArgs expects, then calls the named protected handler on the
		/// tree. The args are returned so the caller can read the Effect the handler set.
		/// </summary>
		static DragEventArgs DragOnto(GalleryPanel gallery, GalleryItem item, GalleryItem target, string method) {
			DataObject data = new DataObject();
			data.SetData(typeof(TreeListNode), NodeOf(gallery, item));
			Rectangle bounds = NodeOf(gallery, target).Bounds;
			Point point = gallery.Tree.PointToScreen(new Point(bounds.X + 2, bounds.Y + bounds.Height / 2));
			DragEventArgs args = new DragEventArgs(data, 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move);
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gallery.Tree, new object[] { args });
			return args;
		}
		/// <summary>
		/// Redirects the static favorite-property folder to a fresh temporary one; the finally
		/// block deletes it and restores the old folder even when an assertion fails.
		/// </summary>
		[Fact]
		public void FavoritePropertiesChosenForTheSelectedControlsTypeAreSavedOnOk() {
			string oldFolder = FavoritePropertyExtension.Folder;
			FavoritePropertyExtension.Folder = Path.Combine(Path.GetTempPath(), "favorites-" + Guid.NewGuid().ToString("N"));
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					designer.Host.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label });
					string[] types = null;
					EventHandler choose = null;
					// The edit command blocks while its form is open, so this Idle handler does
					// the user's part. It waits until the form is visible, unsubscribes so it runs
					// once, records the type nodes, checks the Text property and sets DialogResult
					// to OK, which closes the form.
					choose = (sender, e) => {
						FavoritePropertyEditorForm form = Application.OpenForms.OfType<FavoritePropertyEditorForm>().FirstOrDefault();
						if(form == null || !form.Visible)
							return;
						Application.Idle -= choose;
						types = form.TreeList.Nodes.Cast<TreeNode>().Select(x => x.Text).ToArray();
						CheckedListBox properties = form.PropertyList;
						properties.SetItemChecked(properties.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf("Text"), true);
						form.DialogResult = DialogResult.OK;
					};
					Application.Idle += choose;
					Invoke(designer, UICommands.EditFavoriteProperties, null);
					// The type list runs from the report through the detail band to the selected
					// label, and only the label's type gets a saved favorite.
					Assert.Equal(new[] { "XtraReport", "DetailBand", "XRLabel" }, types);
					DescriptionSet saved;
					Assert.True(FavoritePropertyExtension.Instance.TryLoadProperties(out saved));
					string[] favorites;
					Assert.True(saved.TryGetProperties("XRLabel", out favorites));
					Assert.Equal(new[] { "Text" }, favorites);
					Assert.False(saved.TryGetProperties("DetailBand", out favorites));
				}
			} finally {
				if(Directory.Exists(FavoritePropertyExtension.Folder))
					Directory.Delete(FavoritePropertyExtension.Folder, true);
				FavoritePropertyExtension.Folder = oldFolder;
			}
		}
		/// <summary>
		/// Copy, then Paste into the new folder, adds a second item named label with a new ID and
		/// the folder's ID as SID; the original keeps its stored SID.
		/// </summary>
		[Fact]
		public void ACopiedItemIsPastedIntoAFolderOfItsKindAsANewItem() {
			using(OpenDesigner designer = new OpenDesigner())
			using(GalleryPanel gallery = new GalleryPanel(designer)) {
				designer.Host.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label });
				Invoke(designer, GalleryCommands.AddToGallery, null);
				Invoke(designer, GalleryCommands.AddGalleryFolder, gallery.Item("Controls"));
				GalleryItem folder = gallery.Service.GetSelectedItem();
				GalleryItem item = gallery.Item("label");
				Invoke(designer, GalleryCommands.CopyGalleryItem, item);
				Invoke(designer, GalleryCommands.PasteGalleryItem, folder);
				GalleryItem copy = gallery.Service.GetGalleryItems().Single(x => x.DisplayName == "label" && x != item);
				Assert.NotEqual(item.ID, copy.ID);
				Assert.Equal(folder.ID, copy.SID);
				Assert.Equal(item.SID, gallery.Stored().Items.Single(x => x.ID == item.ID).SID);
				Assert.Equal(folder.ID, gallery.Stored().Items.Single(x => x.ID == copy.ID).SID);
			}
		}
		/// <summary>
		/// Sets the static synchronization flag for this test and restores its previous value in
		/// finally.
		/// </summary>
		[Fact]
		public void WithSynchronizationOnRefreshTakesTheChangesAnotherDesignerStoredAndTheExpandedFoldersAreKept() {
			bool synchronization = ReportGalleryExtension.Instance.EnableSynchronization;
			ReportGalleryExtension.Instance.EnableSynchronization = true;
			try {
				using(OpenDesigner designer = new OpenDesigner())
				using(GalleryPanel gallery = new GalleryPanel(designer)) {
					Assert.True(((XRDesignReportGallery)gallery.Panel.Controls[0]).BtRefresh.Visible);
					// Changes the stored gallery behind the panel's back, as another designer
					// would: it adds an item to the Controls folder, renames the styles container
					// and saves.
					Gallery stored = gallery.Stored();
					stored.Items.Add(new GalleryItem() { DisplayName = "shared", ItemKind = "ControlContainer", SID = "ControlContainer" });
					stored.Items.Single(x => x.ID == "StyleContainer").DisplayName = "Shared styles";
					ReportGalleryExtension.Instance.SaveGalleryChanges(stored, new GalleryItem[0], GalleryChangeType.None);
					// Refresh reloads the gallery so both changes show. Expanding the Controls
					// node afterwards is persisted in the gallery state with ControlContainer as
					// the only expanded ID.
					Invoke(designer, GalleryCommands.RefreshGallery, null);
					Assert.Equal("ControlContainer", gallery.Item("shared").SID);
					Assert.Equal("Shared styles", gallery.Item("Shared styles").DisplayName);
					TreeListNode controls = NodeOf(gallery, gallery.Item("Controls"));
					controls.Expand();
					GalleryState state;
					Assert.True(ReportGalleryExtension.Instance.TryLoadGalleryState(out state));
					Assert.Equal(new[] { "ControlContainer" }, state.ExpandedIDs);
				}
			} finally {
				ReportGalleryExtension.Instance.EnableSynchronization = synchronization;
			}
		}
		/// <summary>
		/// The data table's columns become the pivot grid's fields. For both a field and its
		/// SortBySummaryInfo, the FieldName editor drops down a picker with one root whose children
		/// are Product and Amount. Nothing is picked, so the original value comes back.
		/// </summary>
		[Fact]
		public void PivotFieldNamesArePickedFromTheFieldsOfThePivotGridsDataForAFieldAndForItsSortBySummary() {
			System.Data.DataTable sales = new System.Data.DataTable("Sales");
			sales.Columns.Add("Product");
			sales.Columns.Add("Amount", typeof(decimal));
			XRPivotGrid pivotGrid = new XRPivotGrid() { DataSource = sales };
			XRPivotGridField field = new XRPivotGridField();
			pivotGrid.Fields.Add(field);
			UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetProperties(field)["FieldName"].GetEditor(typeof(UITypeEditor));
			Assert.IsType<XRPivotFieldNameEditor>(editor);
			foreach(object instance in new object[] { field, field.SortBySummaryInfo }) {
				DropDownService service = new DropDownService();
				Assert.Equal("Product", editor.EditValue(new FieldContext(instance), service, "Product"));
				PopupFieldNamePicker picker = (PopupFieldNamePicker)service.DroppedDown;
				TreeListNode source = picker.Nodes.Single();
				// Children and Text are read through reflection from the runtime type of the root
				// node and its children.
				Assert.Equal(new[] { "Product", "Amount" }, ((System.Collections.IEnumerable)source.GetType().GetProperty("Children").GetValue(source)).Cast<object>().Select(x => (string)x.GetType().GetProperty("Text").GetValue(x)));
			}
			// A label as the edited instance has no pivot grid behind it, so no drop-down appears
			// and the value is returned unchanged.
			DropDownService noPivot = new DropDownService();
			Assert.Equal("Product", editor.EditValue(new FieldContext(new XRLabel()), noPivot, "Product"));
			Assert.Null(noPivot.DroppedDown);
		}
		/// <summary>
		/// For bands the second argument is the node ID, and for placeholders the arguments are
		/// band kind, group level and ID, as GroupBandLevel and ParentID show. Sorting puts the
		/// level-1 group header placeholder before the level-0 group header, then detail, then the
		/// footer placeholder. A detail placeholder is rejected with ArgumentException.
		/// </summary>
		[Fact]
		public void WeightedNodesOrderBandsAndGroupPlaceholdersByTheirPlaceInTheReport() {
			GroupHeaderBand header = new GroupHeaderBand() { Name = "groupHeader", Level = 0 };
			WeightedNode detail = new WeightedNode(new DetailBand() { Name = "detail" }, 1);
			WeightedNode group = new WeightedNode(header, 2);
			WeightedNode outerHolder = new WeightedNode(BandKind.GroupHeader, 1, 3);
			WeightedNode footerHolder = new WeightedNode(BandKind.GroupFooter, 0, 4);
			System.Collections.Generic.List<WeightedNode> nodes = new System.Collections.Generic.List<WeightedNode> { footerHolder, detail, group, outerHolder };
			nodes.Sort();
			Assert.Equal(new[] { outerHolder, group, detail, footerHolder }, nodes);
			Assert.Equal("Detail [detail]", detail.Text);
			Assert.True(outerHolder.IsPlaceHolder);
			Assert.Equal(1, outerHolder.GroupBandLevel);
			Assert.Throws<ArgumentException>(() => new WeightedNode(BandKind.Detail, 0, 5));
			// Text has the form kind [name]; UpdateText recomputes it after the band is renamed.
			header.Name = "renamed";
			group.UpdateText();
			Assert.Equal("GroupHeader [renamed]", group.Text);
			// Adding a child records the parent's ID, 2, and the parent node itself on the child.
			group.Add(detail);
			Assert.Equal(2, detail.ParentID);
			Assert.Same(group, detail.ParentNode);
		}
		/// <summary>
		/// Field captions come from the DisplayName attribute on Sale, while the selected field
		/// name stays the property name, Product. The printing page lists column headers but not
		/// the print appearance option.
		/// </summary>
		[Fact]
		public void PivotGridDesignerPagesListTheDataFieldsByCaptionAndLeaveOutThePrintAppearanceOption() {
			XRPivotGrid pivotGrid = new XRPivotGrid() { DataSource = new System.Collections.Generic.List<Sale>() };
			using(Form form = new Form())
			using(PivotGridFieldDesigner fields = new PivotGridFieldDesigner() { PivotGrid = pivotGrid })
			using(PivotGridPrintAppearancesDesigner appearances = new PivotGridPrintAppearancesDesigner())
			using(XRPivotGridPrinting printing = new XRPivotGridPrinting()) {
				form.Controls.AddRange(new Control[] { fields, appearances, printing });
				// The pages are shown on a form before Retrieve fills the field list.
				form.Show();
				fields.Retrieve();
				Assert.Equal(new[] { "Product name", "Amount" }, fields.FieldList.Items.Cast<object>().Select(x => fields.FieldList.GetItemText(x)));
				fields.FieldList.SelectedIndex = 0;
				Assert.Equal("Product", fields.GetSelectedFieldName());
				Assert.Equal(DesignSR.PivotGridFrame_Appearances_DescriptionText, appearances.Description);
				Assert.DoesNotContain("OptionsPrint.UsePrintAppearance", printing.OptionItems);
				Assert.Contains("OptionsPrint.PrintColumnHeaders", printing.OptionItems);
				form.Close();
			}
		}
		/// <summary>
		/// Creates a cross-tab whose header area style is warm, a sited style in the report's style
		/// sheet. Picking (new) returns a new style copied from warm, with an orange back color and
		/// ForeColor unset, added to the style sheet and sited in the container. Picking warm
		/// afterwards returns warm itself.
		/// </summary>
		[Fact]
		public void ANewCrossTabAreaStyleStartsAsACopyOfTheAreasStyleAndJoinsTheReportsStyleSheet() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRControlStyle warm = new XRControlStyle() { BackColor = Color.Orange };
				designer.Host.Container.Add(warm, "warm");
				designer.Report.StyleSheet.Add(warm);
				XRCrossTab crossTab = new XRCrossTab();
				designer.Label.Parent.Controls.Add(crossTab);
				designer.Host.Container.Add(crossTab, "crossTab");
				crossTab.CrossTabStyles.HeaderAreaStyle = warm;
				PropertyDescriptor property = TypeDescriptor.GetProperties(crossTab.CrossTabStyles)["HeaderAreaStyle"];
				UITypeEditor editor = (UITypeEditor)property.GetEditor(typeof(UITypeEditor));
				Assert.IsType<CrossTabStyleEditor>(editor);
				// Services is the designer host, so requests other than the editor service reach
				// the designer while the new style is created.
				DropDownService service = new DropDownService() { Services = designer.Host, Pick = x => ((ListBox)x).SelectedItem = "(new)" };
				XRControlStyle style = (XRControlStyle)editor.EditValue(new AreaContext(crossTab.CrossTabStyles, property, designer.Host), service, warm);
				Assert.NotSame(warm, style);
				Assert.Equal(Color.Orange, style.BackColor);
				Assert.False(style.IsSetForeColor);
				Assert.Contains(style, designer.Report.StyleSheet);
				Assert.Same(style, designer.Host.Container.Components[style.Site.Name]);
				service.Pick = x => ((ListBox)x).SelectedItem = warm;
				Assert.Same(warm, editor.EditValue(new AreaContext(crossTab.CrossTabStyles, property, designer.Host), service, style));
			}
		}
		/// <summary>
		/// Like FieldContext, but it carries a property descriptor and forwards service requests to
		/// the given provider.
		/// </summary>
		sealed class AreaContext : ITypeDescriptorContext {
			readonly IServiceProvider services;
			public AreaContext(object instance, PropertyDescriptor property, IServiceProvider services) {
				Instance = instance;
				PropertyDescriptor = property;
				this.services = services;
			}
			public IContainer Container { get { return null; } }
			public object Instance { get; }
			public PropertyDescriptor PropertyDescriptor { get; }
			public object GetService(Type serviceType) { return services.GetService(serviceType); }
			public void OnComponentChanged() { }
			public bool OnComponentChanging() { return true; }
		}
		/// <summary>
		/// Two row fields and one data field decide which layout options apply. The wrapper's
		/// converter exposes seven browsable options, each named with a trailing underscore. Row
		/// total header position offers standard values, column total header position and data
		/// field layout do not, and the corner header offers only None and RowFieldNames.
		/// </summary>
		[Fact]
		public void CrossTabLayoutOptionsShowOnlyTheOptionsTheFieldsMakeMeaningfulAndChangeTheCrossTabsOptions() {
			XRCrossTab crossTab = new XRCrossTab();
			crossTab.RowFields.Add(new DevExpress.XtraReports.UI.CrossTab.CrossTabRowField());
			crossTab.RowFields.Add(new DevExpress.XtraReports.UI.CrossTab.CrossTabRowField());
			crossTab.DataFields.Add(new DevExpress.XtraReports.UI.CrossTab.CrossTabDataField());
			LayoutOptionsWrapper wrapper = new LayoutOptionsWrapper(crossTab);
			AreaContext context = new AreaContext(wrapper, null, new System.ComponentModel.Design.ServiceContainer());
			PropertyDescriptorCollection shown = TypeDescriptor.GetConverter(wrapper).GetProperties(context, wrapper, new Attribute[] { BrowsableAttribute.Yes });
			Assert.Equal(7, shown.Count);
			Assert.All(shown.Cast<PropertyDescriptor>(), x => Assert.EndsWith("_", x.Name));
			Assert.True(shown["RowTotalHeaderPosition_"].Converter.GetStandardValuesSupported(context));
			Assert.False(shown["ColumnTotalHeaderPosition_"].Converter.GetStandardValuesSupported(context));
			Assert.False(shown["DataFieldLayout_"].Converter.GetStandardValuesSupported(context));
			Assert.Equal(new object[] { DevExpress.XtraReports.UI.CrossTab.CornerHeaderDisplayMode.None, DevExpress.XtraReports.UI.CrossTab.CornerHeaderDisplayMode.RowFieldNames },
				shown["CornerHeaderDisplayMode_"].Converter.GetStandardValues(context).Cast<object>());
			Assert.False(shown["HierarchicalRowLayout_"].Converter.CanConvertFrom(context, typeof(string)));
			// Setting an option through the wrapper writes the cross-tab's LayoutOptions, and
			// options depend on each other. Once row totals move before the data, hierarchical row
			// layout accepts string input. Once hierarchical layout is on, row totals position no
			// longer offers standard values.
			shown["RowTotalsPosition_"].SetValue(wrapper, DevExpress.XtraReports.UI.CrossTab.TotalsPosition.BeforeData);
			Assert.Equal(DevExpress.XtraReports.UI.CrossTab.TotalsPosition.BeforeData, crossTab.LayoutOptions.RowTotalsPosition);
			Assert.True(shown["HierarchicalRowLayout_"].Converter.CanConvertFrom(context, typeof(string)));
			shown["HierarchicalRowLayout_"].SetValue(wrapper, true);
			Assert.True(crossTab.LayoutOptions.HierarchicalRowLayout);
			Assert.False(shown["RowTotalsPosition_"].Converter.GetStandardValuesSupported(context));
		}
	}
}
