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
	}
}
