/*
 * Drives the report designer's band editing end to end: each test opens an OpenDesigner, changes
 * bands through the bands dialog, menu commands or undo, and checks the report's Bands, the
 * dialog's tree texts and button states, and the designer's selection. BandsDialog wraps the band
 * collection editor form bound to the open report's Bands, so tests reach its tree and buttons by
 * type and caption. Dialogs and designers sit in using blocks, so a form is closed before another
 * is opened on the same designer. The expected texts assume the new report starts with one detail
 * band named "detail".
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Tests {
	public class BandsTests {
		/// <summary>
		/// The form is shown first and then given the report's own Bands collection as EditValue;
		/// the tests read designer.Report.Bands afterwards to see that dialog edits reached the
		/// report.
		/// </summary>
		sealed class BandsDialog : IDisposable {
			readonly OpenDesigner designer;
			public readonly BandCollectionEditorForm Form;
			public BandsDialog(OpenDesigner designer) {
				this.designer = designer;
				Form = new BandCollectionEditorForm(designer.Host);
				Form.Show();
				Form.EditValue = designer.Report.Bands;
			}
			/// <summary>
			/// Controls lists only direct children, so the tree must sit directly on the form;
			/// Single throws if there is none or more than one.
			/// </summary>
			public TreeList Tree { get { return Form.Controls.OfType<TreeList>().Single(); } }
			/// <summary>
			/// The caption must match exactly, such as "Add", "Remove", "Up" or "Down"; Single
			/// throws on no match or a duplicate caption.
			/// </summary>
			public Button Button(string text) { return Form.Controls.OfType<Button>().Single(x => x.Text == text); }
			/// <summary>
			/// Gives the texts of one level only, in tree order; children are read by passing a
			/// node's Nodes, as the sub band check does.
			/// </summary>
			public string[] Texts(TreeNodeCollection nodes) { return nodes.Cast<TreeNode>().Select(x => x.Text).ToArray(); }
			public void Select(Band band) {
				// Searches nodes at every depth for the one whose record is a WeightedNode of this
				// band; Single throws if the band has no node or several. The tests then check
				// what focusing that node did to the designer's selection and the property grid.
				Tree.SetFocusedNode(AllNodes(Tree.Nodes).Single(x => ((WeightedNode)Tree.GetDataRecordByNode(x)).Band == band));
			}
			/// <summary>
			/// Pre-order walk: each node is followed by all its descendants before its next
			/// sibling, so a root A with child B and sibling C gives A, B, C; the recursion stops
			/// at nodes whose Nodes are empty.
			/// </summary>
			static TreeListNode[] AllNodes(TreeNodeCollection nodes) {
				return nodes.Cast<TreeListNode>().SelectMany(x => new[] { x }.Concat(AllNodes(x.Nodes))).ToArray();
			}
			public void Add(string kind) {
				// Add opens the designer's context menu; the item whose text equals the band kind,
				// such as "PageHeader", is clicked, and the menu is then closed.
				Button("Add").PerformClick();
				ContextMenuStrip menu = ((ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>()).ContextMenu;
				menu.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == kind).PerformClick();
				menu.Close();
			}
			public void Dispose() {
				Form.Close();
				Form.Dispose();
			}
		}
		/// <summary>
		/// The report gallery dock panel of the designer form must be bound to the open design
		/// panel and be the object that panel returns as IReportGalleryService.
		/// </summary>
		[Fact]
		public void GalleryDockPanelRegistersItselfAsTheOpenReportsGalleryService() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ReportGalleryDockPanel gallery = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<ReportGalleryDockPanel>().Single();
				Assert.Same(designer.Panel, gallery.XRDesignPanel);
				Assert.Same(gallery, designer.Panel.GetService(typeof(IReportGalleryService)));
			}
		}
		[Fact]
		public void BandsDialogAddsSelectsAndRemovesBandsOfTheOpenReport() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Assert.IsType<BandCollectionEditor>(TypeDescriptor.GetProperties(designer.Report)["Bands"].GetEditor(typeof(UITypeEditor)));
				using(BandsDialog dialog = new BandsDialog(designer)) {
					// Tree texts read "Kind [name]"; a new report lists only its detail band.
					Assert.Equal(new[] { "Detail [detail]" }, dialog.Texts(dialog.Tree.Nodes));
					dialog.Add("PageHeader");
					// The designer names the new header, so the expected text is built from
					// header.Name; the page header is listed above the detail.
					PageHeaderBand header = designer.Report.Bands.OfType<PageHeaderBand>().Single();
					Assert.Equal(new[] { "PageHeader [" + header.Name + "]", "Detail [detail]" }, dialog.Texts(dialog.Tree.Nodes));
					// Focusing the node must make the header both the designer's primary selection
					// and the dialog's property grid object.
					dialog.Select(header);
					Assert.Same(header, ((ISelectionService)designer.Host.GetService(typeof(ISelectionService))).PrimarySelection);
					Assert.Same(header, dialog.Form.Controls.OfType<PropertyGrid>().Single().SelectedObject);
					dialog.Button("Remove").PerformClick();
					Assert.DoesNotContain(header, designer.Report.Bands);
					Assert.Equal(new[] { "Detail [detail]" }, dialog.Texts(dialog.Tree.Nodes));
				}
				// A sub band added in code and sited as "sub" is listed under the detail node; a
				// fresh dialog is opened so the tree is built after the sub band exists.
				SubBand subBand = new SubBand();
				designer.Report.Bands.OfType<DetailBand>().Single().SubBands.Add(subBand);
				designer.Host.Container.Add(subBand, "sub");
				using(BandsDialog dialog = new BandsDialog(designer)) {
					dialog.Select(subBand);
					dialog.Button("Remove").PerformClick();
					// After Remove the detail node, Nodes[0], has no children left.
					Assert.Empty(dialog.Texts(dialog.Tree.Nodes[0].Nodes));
				}
			}
		}
		[Fact]
		public void BandsDialogMovesAGroupPastItsNeighbourAndDimsTheMissingFooters() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Level 0 is named outer and level 1 inner; the tree lists level 1 on top, so
				// inner comes first and outer sits next to the detail.
				GroupHeaderBand outer = new GroupHeaderBand() { Level = 0 };
				GroupHeaderBand inner = new GroupHeaderBand() { Level = 1 };
				designer.Report.Bands.Add(outer);
				designer.Report.Bands.Add(inner);
				designer.Host.Container.Add(outer, "outer");
				designer.Host.Container.Add(inner, "inner");
				using(BandsDialog dialog = new BandsDialog(designer)) {
					// Group footers that don't exist are listed by level in parentheses, after the
					// detail.
					Assert.Equal(new[] { "GroupHeader [inner]", "GroupHeader [outer]", "Detail [detail]", "GroupFooter (0)", "GroupFooter (1)" }, dialog.Texts(dialog.Tree.Nodes));
					TreeNode[] nodes = dialog.Tree.Nodes.Cast<TreeNode>().ToArray();
					// Footer placeholders are drawn in another fore color than the detail, while
					// an existing header shares the detail's color.
					Assert.NotEqual(nodes[2].ForeColor, nodes[3].ForeColor);
					Assert.Equal(nodes[2].ForeColor, nodes[0].ForeColor);
					dialog.Select(inner);
					Assert.True(dialog.Button("Up").Enabled);
					Assert.False(dialog.Button("Down").Enabled);
					// Up swaps the levels of inner and outer: inner goes from level 1 to 0 and
					// from the first tree row to the second, next to the detail. The buttons
					// follow this level order rather than the row position, so afterwards Up is
					// off and Down is on, and the focus stays on inner.
					dialog.Button("Up").PerformClick();
					Assert.Equal(0, inner.Level);
					Assert.Equal(1, outer.Level);
					Assert.Equal(new[] { "GroupHeader [outer]", "GroupHeader [inner]", "Detail [detail]", "GroupFooter (0)", "GroupFooter (1)" }, dialog.Texts(dialog.Tree.Nodes));
					Assert.Same(inner, ((WeightedNode)dialog.Tree.GetDataRecordByNode(dialog.Tree.FocusedNode)).Band);
					Assert.False(dialog.Button("Up").Enabled);
					Assert.True(dialog.Button("Down").Enabled);
				}
			}
		}
		[Fact]
		public void BandsDialogKeepsALockedBand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DetailBand detail = designer.Report.Bands.OfType<DetailBand>().Single();
				// The detail is locked in the user designer, so its Remove button and the property
				// grid must be disabled, and clicking Remove anyway must leave the band in the
				// report.
				detail.LockedInUserDesigner = true;
				using(BandsDialog dialog = new BandsDialog(designer)) {
					dialog.Select(detail);
					Assert.False(dialog.Button("Remove").Enabled);
					Assert.False(dialog.Form.Controls.OfType<PropertyGrid>().Single().Enabled);
					dialog.Button("Remove").PerformClick();
					Assert.Contains(detail, designer.Report.Bands);
				}
			}
		}
		[Fact]
		public void InsertBandCommandsPutBandsInPrintOrderInTheReportAndTheViewAndUndoTakesTheLastOut() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The three bands are inserted out of print order on purpose: the report's Bands
				// and the view's bands sorted by their top edge must both come out as TopMargin,
				// ReportHeader, Detail, BottomMargin.
				DesignerInput.Invoke(designer, BandCommands.InsertTopMarginBand);
				DesignerInput.Invoke(designer, BandCommands.InsertReportHeaderBand);
				DesignerInput.Invoke(designer, BandCommands.InsertBottomMarginBand);
				BandKind[] order = { BandKind.TopMargin, BandKind.ReportHeader, BandKind.Detail, BandKind.BottomMargin };
				Assert.Equal(order, designer.Report.Bands.Select(band => band.BandKind).ToArray());
				Assert.Equal(order, DesignerInput.ViewService(designer).BandViewInfos.OrderBy(info => info.Bounds.Top).Select(info => info.Band.BandKind).ToArray());
				// Undo takes back only the last insert, the bottom margin, so the first three
				// kinds of the order remain.
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(order.Take(3).ToArray(), designer.Report.Bands.Select(band => band.BandKind).ToArray());
			}
		}
	}
}
