/*
 * Drives the designer's band view through simulated drag-and-drop and checks what each kind of
 * dropped payload does to the report: gallery bands, controls, styles and data sources, and
 * controls, styles, data sources and bands dragged from the report explorer. Each test opens a
 * designer and reads band bounds through the band view info service. It turns a point inside a
 * band or control into screen coordinates and hands a DataObject to Drag, which plays enter, over
 * and drop in order.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class GalleryDragTests {
		/// <summary>
		/// Gives a test its own gallery. It points ReportGalleryExtension.Folder at a fresh
		/// temporary folder, removes the designer's registered IReportGalleryService and docks a
		/// new ReportGalleryDockPanel on the right. Dispose disposes the panel, restores the
		/// previous folder and deletes the temporary one. It must therefore be disposed before the
		/// designer, which the nested using statements ensure.
		/// </summary>
		internal sealed class GalleryPanel : IDisposable {
			/// <summary>
			/// Field initializers run before the constructor body, so this holds the folder that
			/// was in effect before the constructor replaces it.
			/// </summary>
			readonly string oldFolder = ReportGalleryExtension.Folder;
			/// <summary>
			/// The N format gives 32 hex digits without hyphens, so every instance gets a distinct
			/// folder under the temp path.
			/// </summary>
			readonly string folder = Path.Combine(Path.GetTempPath(), "gallery-" + Guid.NewGuid().ToString("N"));
			public readonly ReportGalleryDockPanel Panel;
			public GalleryPanel(OpenDesigner designer) {
				ReportGalleryExtension.Folder = folder;
				// Removing any existing gallery service first lets the new dock panel answer as
				// the service the gallery commands use.
				designer.Panel.GetService<IServiceContainer>().RemoveService(typeof(IReportGalleryService));
				Panel = new ReportGalleryDockPanel(designer.Tool.DesignForm.DesignDockManager, DockingStyle.Right) { XRDesignPanel = designer.Panel };
			}
			/// <summary>
			/// The dock panel itself implements IReportGalleryService, so it is returned as is.
			/// </summary>
			public IReportGalleryService Service { get { return Panel; } }
			public void Dispose() {
				Panel.Dispose();
				ReportGalleryExtension.Folder = oldFolder;
				// The gallery may never have written to the folder, so it is deleted recursively
				// only when present.
				if(Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}
		/// <summary>
		/// Pumps pending window messages before fetching the band view service, so queued designer
		/// work is handled before tests read band bounds.
		/// </summary>
		static IBandViewInfoService ViewService(OpenDesigner designer) {
			Application.DoEvents();
			return designer.Panel.GetService<IBandViewInfoService>();
		}
		/// <summary>
		/// Feeds the same data and screen point to OnDragEnter, OnDragOver and OnDragDrop in that
		/// order, each with Copy and Move allowed and key state 1. Each event starts with the
		/// effect the previous one chose. The effect chosen during OnDragOver is returned, so None
		/// means the view refused the data.
		/// </summary>
		static DragDropEffects Drag(Control view, IDataObject data, Point screenPoint) {
			DragEventArgs enter = new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Send(view, "OnDragEnter", enter);
			DragEventArgs over = new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, enter.Effect);
			Send(view, "OnDragOver", over);
			Send(view, "OnDragDrop", new DragEventArgs(data, 1, screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, over.Effect));
			return over.Effect;
		}

		/// <summary>
		/// Stores a page header with a label in the gallery, then deletes both from the report so
		/// their names and the page header slot are free. It drops the stored item at the top edge
		/// of the detail band. The band comes back as a new instance, with the label re-created
		/// under its stored name and parented to it.
		/// </summary>
		[Fact]
		public void AGalleryBandDraggedOntoTheViewAtABandsEdgeIsInsertedWithItsControls() {
			using(OpenDesigner designer = new OpenDesigner())
			using(GalleryPanel gallery = new GalleryPanel(designer)) {
				PageHeaderBand header = new PageHeaderBand() { HeightF = 30 };
				XRLabel oldTitle = new XRLabel() { Text = "Title" };
				header.Controls.Add(oldTitle);
				designer.Report.Bands.Add(header);
				designer.Host.Container.Add(header, "header");
				designer.Host.Container.Add(oldTitle, "title");
				((ISelectionService)designer.Host.GetService(typeof(ISelectionService))).SetSelectedComponents(new[] { header });
				((IMenuCommandService)designer.Host.GetService(typeof(IMenuCommandService))).FindCommand(GalleryCommands.AddToGallery).Invoke();
				// AddToGallery leaves the new item selected in the gallery, which is how the test
				// gets hold of it.
				GalleryItem item = gallery.Service.GetSelectedItem();
				designer.Report.Bands.Remove(header);
				designer.Host.DestroyComponent(oldTitle);
				designer.Host.DestroyComponent(header);
				IBandViewInfoService service = ViewService(designer);
				Rectangle bounds = service.GetViewInfoByBand(designer.Label.Band).Bounds;
				// Fifty pixels in from the band's left side on its top edge, converted from view
				// client to screen coordinates.
				Point top = Point.Round(service.ClientToScreen(new PointF(bounds.X + 50, bounds.Top)));
				Assert.Equal(DragDropEffects.Copy, Drag(service.View, new DataObject(item), top));
				PageHeaderBand added = (PageHeaderBand)designer.Report.Bands[BandKind.PageHeader];
				Assert.NotSame(header, added);
				XRLabel title = (XRLabel)designer.Host.Container.Components["title"];
				Assert.Same(added, title.Parent);
			}
		}
		/// <summary>
		/// Uses the explorer data format with the label itself as payload. The drop point is 120
		/// pixels right and 50 down inside a 100-high report header, so it lands in the header
		/// rather than the detail band.
		/// </summary>
		[Fact]
		public void AControlDraggedFromTheExplorerMovesIntoTheBandUnderTheDropPoint() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ReportHeaderBand header = new ReportHeaderBand() { HeightF = 100 };
				designer.Report.Bands.Add(header);
				designer.Host.Container.Add(header, "header");
				IBandViewInfoService service = ViewService(designer);
				Rectangle bounds = service.GetViewInfoByBand(header).Bounds;
				Point target = Point.Round(service.ClientToScreen(new PointF(bounds.X + 120, bounds.Top + 50)));
				Assert.Equal(DragDropEffects.Move, Drag(service.View, new DataObject("XR_ReportExplorerData", designer.Label), target));
				Assert.Same(header, designer.Label.Parent);
				Assert.DoesNotContain(designer.Label, designer.Report.Bands[BandKind.Detail].Controls);
				Assert.Same(designer.Label, ((ISelectionService)designer.Host.GetService(typeof(ISelectionService))).PrimarySelection);
			}
		}
		/// <summary>
		/// The style is registered under the name style, and a drop 10 pixels inside the label sets
		/// the label's StyleName to that name.
		/// </summary>
		[Fact]
		public void AStyleDraggedFromTheExplorerOntoAControlBecomesItsStyle() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRControlStyle style = new XRControlStyle();
				designer.Report.StyleSheet.Add(style);
				designer.Host.Container.Add(style, "style");
				IBandViewInfoService service = ViewService(designer);
				Point target = ScreenPointIn(service, designer.Label, 10, 10);
				Assert.Equal(DragDropEffects.Copy, Drag(service.View, new DataObject("XR_ReportExplorerData", style), target));
				Assert.Equal("style", designer.Label.StyleName);
			}
		}
		/// <summary>
		/// Counts TransactionClosed events during the drop; exactly one means the data source
		/// assignment was grouped into a single designer transaction.
		/// </summary>
		[Fact]
		public void ADataSourceDraggedFromTheExplorerBecomesTheReportsDataSourceInOneTransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DevExpress.DataAccess.DataFederation.FederationDataSource dataSource = new DevExpress.DataAccess.DataFederation.FederationDataSource();
				designer.Host.Container.Add(dataSource, "data");
				IBandViewInfoService service = ViewService(designer);
				int transactions = 0;
				designer.Host.TransactionClosed += (s, e) => transactions++;
				Point target = ScreenPointIn(service, designer.Label.Band, 200, 40);
				Assert.Equal(DragDropEffects.Copy, Drag(service.View, new DataObject("XR_ReportExplorerData", dataSource), target));
				Assert.Same(dataSource, designer.Report.DataSource);
				Assert.Equal(1, transactions);
			}
		}
		/// <summary>
		/// A band has no drop handler, so the view answers None and both the detail band and the
		/// label's parent stay as they were.
		/// </summary>
		[Fact]
		public void ABandDraggedFromTheExplorerHasNoHandlerAndDropsNothing() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Band detail = designer.Label.Band;
				Point target = ScreenPointIn(service, detail, 200, 40);
				Assert.Equal(DragDropEffects.None, Drag(service.View, new DataObject("XR_ReportExplorerData", detail), target));
				Assert.Same(detail, designer.Report.Bands[BandKind.Detail]);
				Assert.Same(detail, designer.Label.Parent);
			}
		}
		/// <summary>
		/// Builds the item directly from a sized label, with no gallery panel. Single, with the
		/// original excluded, requires exactly one extra label in the band, and a non-null Site
		/// shows it was added to the designer container.
		/// </summary>
		[Fact]
		public void AGalleryControlDroppedOnABandIsCreatedThereAsANewControl() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GalleryItem item = ReportGalleryExtension.Instance.CreateGalleryItem(new[] { new XRLabel() { Text = "From gallery", SizeF = new SizeF(80, 20) } });
				IBandViewInfoService service = ViewService(designer);
				Point target = ScreenPointIn(service, designer.Label.Band, 200, 40);
				Drag(service.View, new DataObject(item), target);
				XRLabel added = designer.Label.Band.Controls.OfType<XRLabel>().Single(x => x != designer.Label);
				Assert.Equal("From gallery", added.Text);
				Assert.NotNull(added.Site);
			}
		}
		/// <summary>
		/// The new style's name is looked up rather than fixed; the test only requires that the
		/// label's StyleName matches some style in the report's style sheet.
		/// </summary>
		[Fact]
		public void AGalleryStyleDroppedOnAControlBecomesItsStyle() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GalleryItem item = ReportGalleryExtension.Instance.CreateGalleryItem(new[] { new XRControlStyle() { Name = "galleryStyle" } });
				IBandViewInfoService service = ViewService(designer);
				Point target = ScreenPointIn(service, designer.Label, 10, 10);
				Assert.Equal(DragDropEffects.Copy, Drag(service.View, new DataObject(item), target));
				Assert.NotNull(designer.Label.StyleName);
				Assert.Contains(designer.Report.StyleSheet.Cast<XRControlStyle>(), x => x.Name == designer.Label.StyleName);
			}
		}
		/// <summary>
		/// A non-null Site shows the data source assigned to the report was also added to the
		/// designer container.
		/// </summary>
		[Fact]
		public void AGalleryDataSourceDroppedOnTheReportBecomesItsDataSource() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GalleryItem item = ReportGalleryExtension.Instance.CreateGalleryItem(new[] { new DevExpress.DataAccess.DataFederation.FederationDataSource() });
				IBandViewInfoService service = ViewService(designer);
				Point target = ScreenPointIn(service, designer.Label.Band, 200, 40);
				Assert.Equal(DragDropEffects.Copy, Drag(service.View, new DataObject(item), target));
				Assert.IsType<DevExpress.DataAccess.DataFederation.FederationDataSource>(designer.Report.DataSource);
				Assert.NotNull(((System.ComponentModel.IComponent)designer.Report.DataSource).Site);
			}
		}
	}
}
