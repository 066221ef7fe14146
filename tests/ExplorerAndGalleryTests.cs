/*
 * Tests of the designer's report explorer and report gallery. Explorer nodes, toolbox items and
 * gallery items are dropped at screen points inside bands, and the report, band order and trees
 * are checked afterward. The input helpers from DesignerInput send the mouse, drag and command
 * events. DragFrom captures the data an explorer drag would carry, and NodeOf finds the tree node
 * showing a given component.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class ExplorerAndGalleryTests {
		// Starts a drag of the node as the tree does when the mouse drags it, takes the data the drag
		// carries from Mono's X11 drag state and cancels the drag, as Escape would.
		static IDataObject DragFrom(XRDesignReportExplorer explorer, TreeNode node) {
			// The static drag-and-drop state of the X11 backend, read by reflection; the test
			// fails on a backend without this type or field.
			object dnd = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Dnd", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
			IDataObject data = null;
			EventHandler idle = null;
			// Runs once the drag's loop goes idle. It unhooks itself first so it runs only once,
			// then copies the drag data and cancels the drag.
			idle = (sender, e) => {
				Application.Idle -= idle;
				object dragData = dnd.GetType().GetField("drag_data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dnd);
				data = dragData.GetType().GetField("Data").GetValue(dragData) as IDataObject;
				dnd.GetType().GetMethod("QueryContinue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dnd, new object[] { true, DragAction.Cancel });
			};
			Application.Idle += idle;
			// Returns after the drag is cancelled. The handler is removed again in case it never
			// ran, and data is then null.
			Send(explorer, "OnItemDrag", new ItemDragEventArgs(MouseButtons.Left, node));
			Application.Idle -= idle;
			return data;
		}
		/// <summary>
		/// Depth-first search for the first node whose Tag is the same object as component; returns
		/// null if no node matches.
		/// </summary>
		static TreeNode NodeOf(TreeNodeCollection nodes, object component) {
			foreach(TreeNode node in nodes) {
				TreeNode found = node.Tag == component ? node : NodeOf(node.Nodes, component);
				if(found != null)
					return found;
			}
			return null;
		}
		[Fact]
		public void ExplorerItemsAndToolboxLabelsDropIntoTheBandUnderThePointerAndTheTreeFollowsMovedAndCopiedControls() {
			VerticalDetailBand verticalDetail = new VerticalDetailBand() { Name = "verticalDetail", HeightF = 100, WidthF = 300 };
			// The report starts with a vertical header and a vertical detail band, added before
			// the designer opens.
			using(OpenDesigner designer = new OpenDesigner(report => report.Bands.AddRange(new Band[] { new VerticalHeaderBand() { Name = "verticalHeader", HeightF = 100 }, verticalDetail }))) {
				ReportHeaderBand header = new ReportHeaderBand() { Name = "header", HeightF = 100 };
				XRPanel panel = new XRPanel() { Name = "panel", BoundsF = new RectangleF(200, 0, 250, 100) };
				Add(designer, designer.Report, header);
				Add(designer, designer.Label.Band, panel);
				XRDesignReportExplorer explorer = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<ReportExplorerDockPanel>().Single().Controls.OfType<XRDesignReportExplorer>().Single();
				// A right click on the StyleSheet node brings up the context menu that offers Add
				// Style.
				Send(explorer, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(explorer.Nodes.Find("StyleSheet", true).Single(), MouseButtons.Right, 1, 0, 0));
				ContextMenuStrip menu = ((ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>()).ContextMenu;
				menu.Items.Cast<ToolStripItem>().Single(x => x.Text == "Add Style" && x.Enabled).PerformClick();
				menu.Close();
				XRControlStyle style = designer.Report.StyleSheet.Single();
				IBandViewInfoService service = ViewService(designer);
				Drag(service.View, DragFrom(explorer, NodeOf(explorer.Nodes, style)), ScreenPointIn(service, designer.Label, 10, 10));
				Assert.Equal(style.Name, designer.Label.StyleName);
				Drag(service.View, DragFrom(explorer, NodeOf(explorer.Nodes, designer.Label)), ScreenPointIn(service, header, 20, 20));
				Assert.Same(header, designer.Label.Parent);
				Assert.Same(header, NodeOf(explorer.Nodes, designer.Label).Parent.Tag);
				Drag(service.View, DragFrom(explorer, NodeOf(explorer.Nodes, designer.Label)), ScreenPointIn(service, verticalDetail, 150, 50));
				Assert.Same(verticalDetail, designer.Label.Parent);
				// The toolbox item is serialized into a data object and dropped like an explorer
				// drag.
				Drag(service.View, (IDataObject)designer.Panel.GetService<IToolboxService>().SerializeToolboxItem(new ToolboxItem(typeof(XRLabel))), ScreenPointIn(service, verticalDetail, 150, 80));
				// The moved label plus the new toolbox label.
				Assert.Equal(2, verticalDetail.Controls.Count);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label });
				Invoke(designer, StandardCommands.Copy);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { panel });
				Invoke(designer, StandardCommands.Paste);
				// Paste with the panel selected puts the copy inside the panel.
				XRControl copy = panel.Controls.Cast<XRControl>().Single();
				Assert.Same(panel, NodeOf(explorer.Nodes, copy).Parent.Tag);
			}
		}
		[Fact]
		public void ABandAddedToTheGalleryFromItsMenuDropsBackWhenPressedInTheGalleryAtABandsBottomEdgeWithItsControlsInPrintOrderAndUndoRemovesIt() {
			using(OpenDesigner designer = new OpenDesigner())
			using(GalleryDragTests.GalleryPanel galleryPanel = new GalleryDragTests.GalleryPanel(designer)) {
				ReportGalleryDockPanel gallery = galleryPanel.Panel;
				TopMarginBand topMargin = new TopMarginBand() { Name = "topMargin" };
				designer.Report.Bands.Insert(0, topMargin);
				designer.Host.Container.Add(topMargin, topMargin.Name);
				BottomMarginBand bottomMargin = new BottomMarginBand() { Name = "bottomMargin" };
				Add(designer, designer.Report, bottomMargin);
				ReportFooterBand footer = new ReportFooterBand() { Name = "footer" };
				Add(designer, designer.Report, footer);
				Add(designer, footer, new XRLabel() { Name = "total", Text = "Total" });
				IBandViewInfoService service = ViewService(designer);
				// A point 300 across and 10 down inside the footer, converted to view client
				// coordinates for the mouse events.
				PointF inFooter = service.View.PointToClient(ScreenPointIn(service, footer, 300, 10));
				Mouse(service.View, "OnMouseDown", MouseButtons.Right, inFooter);
				Mouse(service.View, "OnMouseUp", MouseButtons.Right, inFooter);
				ContextMenuStrip menu = ((ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>()).ContextMenu;
				menu.Items.Cast<ToolStripItem>().Single(x => x.Text == "Add To Gallery" && x.Enabled).PerformClick();
				menu.Close();
				Invoke(designer, StandardCommands.Delete);
				Assert.Null(designer.Report.Bands[BandKind.ReportFooter]);
				// Read right after Add To Gallery, while the footer's item is still the selected
				// one, before the label is also added.
				GalleryItem footerItem = ((IReportGalleryService)gallery).GetSelectedItem();
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label });
				Invoke(designer, GalleryCommands.AddToGallery);
				ReportGalleryTreeList tree = ((XRDesignReportGallery)gallery.Controls[0]).ReportGalleryTreeList;
				TreeNode footerNode = tree.Nodes.Cast<TreeNode>().SelectMany(x => x.Nodes.Cast<TreeNode>()).Single(x => tree.GetDataRecordByNode((DevExpress.XtraTreeList.Nodes.TreeListNode)x) == footerItem);
				Mouse(tree, "OnMouseDown", MouseButtons.Left, new PointF(footerNode.Bounds.X + 2, footerNode.Bounds.Y + 2));
				service = ViewService(designer);
				Rectangle bounds = service.GetViewInfoByBand(designer.Label.Band).Bounds;
				// A point 50 across at the very bottom edge of the label's band.
				Drag(service.View, new DataObject(footerItem), Point.Round(service.ClientToScreen(new PointF(bounds.X + 50, bounds.Bottom))));
				Band dropped = designer.Report.Bands[BandKind.ReportFooter];
				Assert.Equal("Total", dropped.Controls.Cast<XRLabel>().Single().Text);
				// The dropped footer lands after the label's band and before the bottom margin.
				Assert.Equal(new Band[] { topMargin, designer.Label.Band, dropped, bottomMargin }, designer.Report.Bands.Cast<Band>());
				// Its painted area must end at or above the top of the bottom margin.
				Assert.True(service.GetViewInfoByBand(dropped).Bounds.Bottom <= service.GetViewInfoByBand(bottomMargin).Bounds.Top);
				Invoke(designer, StandardCommands.Undo);
				Assert.Equal(new Band[] { topMargin, designer.Label.Band, bottomMargin }, designer.Report.Bands.Cast<Band>());
			}
		}
		[Fact]
		public void GalleryFoldersAndControlItemsShowTheImagesOfTheirKeys() {
			using(OpenDesigner designer = new OpenDesigner())
			using(GalleryDragTests.GalleryPanel galleryPanel = new GalleryDragTests.GalleryPanel(designer)) {
				ReportGalleryDockPanel gallery = galleryPanel.Panel;
				XRPanel panel = new XRPanel() { Name = "panel", BoundsF = new RectangleF(200, 0, 250, 100) };
				Add(designer, designer.Label.Band, panel);
				ISelectionService selection = designer.Panel.GetService<ISelectionService>();
				selection.SetSelectedComponents(new[] { designer.Label });
				Invoke(designer, GalleryCommands.AddToGallery);
				selection.SetSelectedComponents(new object[] { designer.Label, panel });
				Invoke(designer, GalleryCommands.AddToGallery);
				TreeView tree = ((XRDesignReportGallery)gallery.Controls[0]).ReportGalleryTreeList;
				TreeNode controls = tree.Nodes.Cast<TreeNode>().Single(x => x.Text == "Controls");
				// The sum of top-level nodes and Controls folder children.
				Assert.Equal(5 + 2, tree.Nodes.Count + controls.Nodes.Count);
				foreach(TreeNode node in tree.Nodes.Cast<TreeNode>().Concat(controls.Nodes.Cast<TreeNode>()))
					Assert.InRange(node.StateImageIndex, 0, tree.StateImageList.Images.Count - 1);
			}
		}
	}
}
