/*
 * Covers designer actions that reach beyond the design surface: creating a report from the user's
 * report settings, adding a data source through the wizard, dropping a gallery report onto the
 * surface, and adding group headers in the band collection editor. Where an action shows a dialog,
 * the test first registers through AnswerDialog a handler that plays the user's part. It then runs
 * the command that shows the dialog and checks the report and the host's container. GalleryPanel
 * points the gallery at a temporary folder for one use and puts the previous folder back when
 * disposed.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraBars.Docking;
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
	public class LooseEndTests {

		[Fact]
		public void NewReportOpensTheDefaultReportOfTheUsersSettingsInANewPanel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IDesignForm form = designer.Tool.DesignForm;
				// The setting is changed on the MDI controller before NewReport runs, so the new
				// report is created from it.
				form.DesignMdiController.ReportSettings.Landscape = true;
				XRDesignPanel oldPanel = designer.Panel;
				// NewReport opens the report in a new panel. designer.Panel and the dock manager
				// switch to it, while the old panel keeps its old report.
				oldPanel.ExecCommand(ReportCommand.NewReport);
				XRDesignPanel panel = designer.Panel;
				Assert.NotSame(oldPanel, panel);
				Assert.NotSame(designer.Report, panel.Report);
				Assert.True(panel.Report.Landscape);
				Assert.Same(panel.Report, designer.Host.RootComponent);
				// The new report's detail band is sited, which shows its components were added to
				// the host.
				Assert.NotNull(panel.Report.Bands[BandKind.Detail].Site);
				Assert.Same(panel, form.DesignDockManager.XRDesignPanel);
				// The same action through UICommands also reports that it ran and opens yet
				// another panel.
				Assert.True(Invoke(designer, UICommands.NewReport));
				Assert.NotSame(panel, designer.Panel);
			}
		}
		[Fact]
		public void AddNewDataSourceAsksKindNameAndConnectionAndNamesTheDataSource() {
			using(OpenDesigner designer = new OpenDesigner()) {
				bool connectionShown = true;
				// The handler chooses JSON and moves on, records whether the connection list is
				// shown, then types the data source name and moves on again.
				AnswerDialog(f => f.Text == "Data Source Wizard", form => {
					Find<ListBox>(form, "dataSourceTypes").SelectedItem = DataSourceType.Json;
					Click(form, "buttonNext");
					connectionShown = Find<ComboBox>(form, "connections").Visible;
					Find<TextBox>(form, "dataSourceName").Text = "orders";
					Click(form, "buttonNext");
				});
				Invoke(designer, ReportCommands.AddNewDataSource);
				Assert.False(connectionShown);
				// The typed name becomes the data source's site name in the container.
				Assert.IsType<JsonDataSource>(designer.Host.Container.Components["orders"]);
			}
		}
		/// <summary>
		/// Gives a test a report gallery backed by a temporary folder, with a dock panel bound to
		/// the designer's panel. ReportGalleryExtension.Folder is static, so the constructor swaps
		/// in the new folder. Dispose writes the old folder back and deletes the temporary one with
		/// its contents.
		/// </summary>
		sealed class GalleryPanel : IDisposable {
			/// <summary>
			/// Field initializers run before the constructor body, so this captures the folder in
			/// use before the constructor overwrites it.
			/// </summary>
			readonly string oldFolder = ReportGalleryExtension.Folder;
			/// <summary>
			/// A GUID without separators keeps the folder name unique for each instance.
			/// </summary>
			readonly string folder = Path.Combine(Path.GetTempPath(), "gallery-" + Guid.NewGuid().ToString("N"));
			public readonly ReportGalleryDockPanel Panel;
			public GalleryPanel(OpenDesigner designer) {
				ReportGalleryExtension.Folder = folder;
				// The service already registered on the panel is removed before the dock panel is
				// made. The drop helper below then queries that dock panel as
				// IReportGalleryService.
				designer.Panel.GetService<IServiceContainer>().RemoveService(typeof(IReportGalleryService));
				Panel = new ReportGalleryDockPanel(designer.Tool.DesignForm.DesignDockManager, DockingStyle.Right) { XRDesignPanel = designer.Panel };
			}
			public void Dispose() {
				Panel.Dispose();
				ReportGalleryExtension.Folder = oldFolder;
				// The existence check avoids an exception when nothing was written to the folder.
				if(Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}
		// Drops the report's own gallery item onto its surface after taking the label away, answering the confirmation.
		static XRLabel[] DropGalleryReport(OpenDesigner designer, DialogResult answer) {
			using(GalleryPanel gallery = new GalleryPanel(designer)) {
				((ISelectionService)designer.Host.GetService(typeof(ISelectionService))).SetSelectedComponents(new[] { designer.Report });
				Assert.True(Invoke(designer, GalleryCommands.AddToGallery));
				GalleryItem item = ((IReportGalleryService)gallery.Panel).GetSelectedItem();
				Assert.Equal("Report", item.ItemKind);
				// The label is taken out of the band and destroyed, so after the drop any label in
				// the report came from the gallery item.
				designer.Label.Band.Controls.Remove(designer.Label);
				designer.Host.DestroyComponent(designer.Label);
				// Lets queued window messages run before the band's view bounds are read.
				Application.DoEvents();
				IBandViewInfoService service = designer.Panel.GetService<IBandViewInfoService>();
				Rectangle bounds = service.GetViewInfoByBand(designer.Report.Bands[BandKind.Detail]).Bounds;
				// The drop point is 50 to the right of and 10 below the detail band's top-left
				// corner. It is converted to screen coordinates because DragEventArgs carries
				// screen positions.
				Point target = Point.Round(service.ClientToScreen(new PointF(bounds.X + 50, bounds.Top + 10)));
				bool asked = false;
				// The drop asks for confirmation in a message box, and the handler records that it
				// was asked and closes the box with the given answer.
				AnswerDialog(f => f.GetType().Name.Contains("MessageBox"), form => {
					asked = true;
					form.DialogResult = answer;
				});
				DataObject data = new DataObject(item);
				// Copy and Move are both allowed and the view picks Copy on enter, and the drop
				// then passes that effect on.
				DragEventArgs enter = new DragEventArgs(data, 1, target.X, target.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
				Send(service.View, "OnDragEnter", enter);
				Assert.Equal(DragDropEffects.Copy, enter.Effect);
				Send(service.View, "OnDragDrop", new DragEventArgs(data, 1, target.X, target.Y, DragDropEffects.Copy | DragDropEffects.Move, enter.Effect));
				Assert.True(asked);
				// Yes leaves the one label from the stored layout, and No leaves the report with
				// no labels.
				return designer.Report.AllControls<XRLabel>().ToArray();
			}
		}
		[Fact]
		public void AGalleryReportDroppedOnTheSurfaceGivesTheReportItsLayoutOnceConfirmed() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRLabel label = DropGalleryReport(designer, DialogResult.Yes).Single();
				Assert.Equal("Hello", label.Text);
				Assert.Same(designer.Host.Container, label.Site.Container);
			}
		}
		[Fact]
		public void AGalleryReportDropDeclinedLeavesTheReportAlone() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Report.Bands[BandKind.Detail];
				Assert.Empty(DropGalleryReport(designer, DialogResult.No));
				// A declined drop keeps even the same detail band instance.
				Assert.Same(detail, designer.Report.Bands[BandKind.Detail]);
			}
		}
		[Fact]
		public void GroupHeadersInsertedFromTheBandsDialogFillTheGroupThatLacksOneThenOpenANewLevel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// A level-3 footer without a header makes a group that lacks its header.
				GroupFooterBand footer = new GroupFooterBand() { Level = 3 };
				designer.Report.Bands.Add(footer);
				designer.Host.Container.Add(footer, "footer");
				DialogResult result = DialogResult.None;
				AnswerDialog(f => f is BandCollectionEditorForm, form => {
					// Two group headers are inserted in turn, each through the Add button's
					// context menu, which is closed before the next round.
					foreach(string kind in new[] { "GroupHeader", "GroupHeader" }) {
						form.Controls.OfType<Button>().Single(x => x.Text == "Add").PerformClick();
						ContextMenuStrip menu = ((ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>()).ContextMenu;
						menu.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == kind).PerformClick();
						menu.Close();
					}
					form.Controls.OfType<Button>().Single(x => x.Text == "Close").PerformClick();
					result = form.DialogResult;
				});
				// EditValue gets no context and the host as service provider, and it returns the
				// same band collection it was given.
				object edited = new BandCollectionEditor().EditValue(null, designer.Host, designer.Report.Bands);
				Assert.Equal(DialogResult.OK, result);
				Assert.Same(designer.Report.Bands, edited);
				// The first header fills the group at level 3 and the second opens level 4, giving
				// two groups.
				Assert.Equal(new[] { 3, 4 }, designer.Report.Bands.OfType<GroupHeaderBand>().Select(x => x.Level).OrderBy(x => x).ToArray());
				Assert.Equal(2, designer.Report.Groups.Count);
				Assert.NotNull(designer.Report.Groups[0].Header);
			}
		}
	}
}
