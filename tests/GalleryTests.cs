using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class GalleryTests {
		static void Invoke(OpenDesigner designer, CommandID id, object arg) {
			designer.Panel.GetService<IMenuCommandService>().FindCommand(id).Invoke(arg);
		}
		static GalleryItem ItemOf(params System.ComponentModel.IComponent[] components) {
			return ReportGalleryExtension.Instance.CreateGalleryItem(components);
		}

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
				view.View.Update();
				RectangleF headerBounds = view.ViewInfos.Single(x => x.Band == header).BandBounds;
				Point start = view.View.PointToScreen(Point.Round(new PointF(headerBounds.X + 5, headerBounds.Y + 5)));
				designer.Host.GetService<CapturePaintService>().DragBounds = new RectangleF(start, new SizeF(20, 20));
				Assert.Same(header, ParentSearchHelper.FindParent(designer.Report, typeof(XRLabel), designer.Host));
			}
		}
	}
}
