/*
 * Tests the editors that let a property pick a report control from a tree drop-down: the
 * drill-down editors for bands and detail reports, and the parent-bookmark editor. Each test
 * builds the report with Add and opens the property's editor through GridEditorService. It then
 * sets DropDown to a callback that receives the tree, checks its node texts and clicks nodes with
 * ClickNode. Edit returns whatever the last click left picked. Picked reads the controller's
 * current value, to show that clicking a band node picks nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class DrillDownTests {
		// Clicks the tree's node shown with the given path of texts, as a user does in the drop-down.
		static void ClickNode(TreeView tree, params string[] path) {
			TreeNodeCollection nodes = tree.Nodes;
			TreeNode node = null;
			foreach(string text in path) {
				// Single throws if no node, or more than one, has the text, so each step of the
				// path must name exactly one node.
				node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
				nodes = node.Nodes;
			}
			// OnNodeMouseClick is protected, so it is reached by reflection. Calling it raises
			// NodeMouseClick as a real click would.
			MethodInfo onClick = typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
			onClick.Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
		}
		/// <summary>
		/// The value the tree's controller holds after the latest click; it is null when the click
		/// picked nothing.
		/// </summary>
		static XRControl Picked(TreeView tree) {
			return ((XRControlTreeViewController)((DevExpress.XtraReports.Design.Tools.ISupportController)tree).ActiveController).EditValue;
		}
		static IEnumerable<string> Texts(TreeNodeCollection nodes) {
			return nodes.Cast<TreeNode>().Select(n => n.Text);
		}
		/// <summary>
		/// Bands added to a report go into its Bands; everything else goes into the parent's
		/// Controls. Siting the control in the designer's container under the given name gives the
		/// tree its node text.
		/// </summary>
		static T Add<T>(OpenDesigner designer, XRControl parent, T control, string name) where T : XRControl {
			if(parent is XtraReportBase report && control is Band band)
				report.Bands.Add(band);
			else
				parent.Controls.Add(control);
			designer.Host.Container.Add(control, name);
			return control;
		}
		/// <summary>
		/// The labels are added as label10, then label9. The tests expect the tree to list label9
		/// first and not to list the subreport.
		/// </summary>
		static GroupHeaderBand AddGroupHeader(OpenDesigner designer) {
			GroupHeaderBand header = Add(designer, designer.Report, new GroupHeaderBand(), "groupHeader");
			Add(designer, header, new XRLabel(), "label10");
			Add(designer, header, new XRLabel(), "label9");
			Add(designer, header, new XRSubreport(), "subreport");
			return header;
		}
		[Fact]
		public void DrillDownBandEditorPicksAControlOfTheGroupHeaderAbove() {
			using(OpenDesigner designer = new OpenDesigner()) {
				AddGroupHeader(designer);
				DetailBand detail = (DetailBand)designer.Report.Bands[BandKind.Detail];
				GridEditorService grid = new GridEditorService(designer, detail, "DrillDownControl");
				Assert.IsType<DrillDownBandEditor>(grid.Editor);
				Assert.Equal(UITypeEditorEditStyle.DropDown, grid.Editor.GetEditStyle(grid));
				grid.DropDown = control => {
					TreeView tree = (TreeView)control;
					// The list starts with "(none)". Only the group header above the detail band
					// is offered as a source of controls.
					Assert.Equal(new[] { "(none)", "groupHeader" }, Texts(tree.Nodes));
					Assert.Equal(new[] { "label9", "label10" }, Texts(tree.Nodes[1].Nodes));
					// Clicking the band node itself leaves nothing picked; only the later click on
					// a label counts.
					ClickNode(tree, "groupHeader");
					Assert.Null(Picked(tree));
					ClickNode(tree, "groupHeader", "label10");
				};
				// Edit opens the drop-down, which runs the callback, and returns the control
				// picked last.
				detail.DrillDownControl = (XRControl)grid.Edit();
				Assert.Equal("label10", detail.DrillDownControl.Name);
			}
		}
		[Fact]
		public void DrillDownBandEditorNeedsAGroupHeaderAboveOrRowsPrintedAsATree() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DetailBand detail = (DetailBand)designer.Report.Bands[BandKind.Detail];
				GridEditorService grid = new GridEditorService(designer, detail, "DrillDownControl");
				// Throwing here proves no drop-down opens while the detail band has neither a
				// group header above it nor hierarchy settings.
				grid.DropDown = control => throw new InvalidOperationException("no drop-down expected");
				Assert.Equal(UITypeEditorEditStyle.None, grid.Editor.GetEditStyle(grid));
				Assert.Null(grid.Edit());
				// With key and parent field names set, the detail band prints its rows as a tree.
				// Its own controls become pickable.
				detail.HierarchyPrintOptions.KeyFieldName = "Id";
				detail.HierarchyPrintOptions.ParentFieldName = "ParentId";
				grid.DropDown = control => {
					TreeView tree = (TreeView)control;
					Assert.Equal(new[] { "(none)", "detail" }, Texts(tree.Nodes));
					ClickNode(tree, "detail", "label");
				};
				Assert.Equal(UITypeEditorEditStyle.DropDown, grid.Editor.GetEditStyle(grid));
				Assert.Same(designer.Label, grid.Edit());
			}
		}
		[Fact]
		public void DrillDownBandEditorOnAnInnerGroupHeaderRejectsSubBandsOfTheOuterOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GroupHeaderBand outer = AddGroupHeader(designer);
				// The outer header is set to level 1, so the new header, left at its default
				// level, is the inner one.
				outer.Level = 1;
				GroupHeaderBand inner = Add(designer, designer.Report, new GroupHeaderBand(), "innerHeader");
				Add(designer, outer, new SubBand(), "subBand");
				GridEditorService grid = new GridEditorService(designer, inner, "DrillDownControl");
				Assert.IsType<DrillDownBandEditor>(grid.Editor);
				grid.DropDown = control => {
					TreeView tree = (TreeView)control;
					// The outer header's sub-band is listed among its children but, as the next
					// click shows, cannot be picked.
					Assert.Equal(new[] { "label9", "label10", "subBand" }, Texts(tree.Nodes[1].Nodes));
					ClickNode(tree, "groupHeader", "subBand");
					Assert.Null(Picked(tree));
					ClickNode(tree, "groupHeader", "label9");
				};
				Assert.Equal("label9", ((XRControl)grid.Edit()).Name);
			}
		}
		[Fact]
		public void DrillDownReportEditorPicksAControlOfTheOuterDetailBand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DetailReportBand detailReport = Add(designer, designer.Report, new DetailReportBand(), "detailReport");
				GridEditorService grid = new GridEditorService(designer, detailReport, "DrillDownControl");
				Assert.IsType<DrillDownReportEditor>(grid.Editor);
				grid.DropDown = control => {
					TreeView tree = (TreeView)control;
					Assert.Equal(new[] { "(none)", "detail" }, Texts(tree.Nodes));
					// A detail report is offered the controls of the report's own detail band.
					ClickNode(tree, "detail", "label");
				};
				detailReport.DrillDownControl = (XRControl)grid.Edit();
				Assert.Same(designer.Label, detailReport.DrillDownControl);
				// Picking "(none)" clears the value, so Edit returns null.
				grid.DropDown = control => ClickNode((TreeView)control, "(none)");
				Assert.Null(grid.Edit());
			}
		}
		[Fact]
		public void ParentBookmarkEditorOffersAndAcceptsOnlyNavigationTargets() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GroupHeaderBand header = AddGroupHeader(designer);
				XRLabel target = (XRLabel)header.Controls.Cast<XRControl>().Single(c => c.Name == "label9");
				// Only label9 gets a bookmark. The tree under the group header then lists label9
				// alone, leaving out label10 and the subreport.
				target.Bookmark = "Category";
				GridEditorService grid = new GridEditorService(designer, designer.Label, "BookmarkParent");
				Assert.IsType<ParentBookmarkEditor>(grid.Editor);
				grid.DropDown = control => {
					TreeView tree = (TreeView)control;
					Assert.Equal(new[] { "groupHeader" }, Texts(tree.Nodes[1].Nodes));
					Assert.Equal(new[] { "label9" }, Texts(tree.Nodes[1].Nodes[0].Nodes));
					// Nodes[1] is the report node. The group header under it is only a path and
					// cannot be picked.
					ClickNode(tree, "report", "groupHeader");
					Assert.Null(Picked(tree));
					ClickNode(tree, "report", "groupHeader", "label9");
				};
				designer.Label.BookmarkParent = (XRControl)grid.Edit();
				Assert.Same(target, designer.Label.BookmarkParent);
			}
		}
	}
}
