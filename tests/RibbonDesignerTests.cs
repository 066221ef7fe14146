/*
 * Drives the ribbon report designer through its ribbon items as a user would, then checks that the
 * two selected labels, the report, the saved file and the painted view follow. Each test opens a
 * designer, adds a second label, shows the ribbon form and selects both labels. The later helpers
 * read the form field that this step sets, so it must run first. Items are found by page group
 * kind and report command, and are then clicked, given a picked combo value or pressed on screen
 * through raw mouse messages. Private fields are reached by reflection to read drop-downs and to
 * make the file dialogs return a chosen path at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using Xunit;
using CommonDialogResult = DevExpress.Utils.CommonDialogs.Internal.DialogResult;

namespace Tests {
	public class RibbonDesignerTests {
		/// <summary>
		/// Set by ShowRibbonWithTwoLabelsSelected; Panel, Home, ClickInRibbon and PickFile all read
		/// it, so they fail with a null reference if called before it.
		/// </summary>
		XRDesignRibbonForm form;
		/// <summary>
		/// Second label, placed at y 30 with height 25 in the same parent as the designer's label,
		/// so the two can be selected together.
		/// </summary>
		XRLabel other;
		/// <summary>
		/// Read afresh on each use, so it reflects whichever panel the controller has active at
		/// that moment.
		/// </summary>
		XRDesignPanel Panel { get { return form.DesignMdiController.ActiveDesignPanel; } }
		void ShowRibbonWithTwoLabelsSelected(OpenDesigner designer) {
			other = new XRLabel() { Name = "other", BoundsF = new RectangleF(0, 30, 100, 25) };
			designer.Label.Parent.Controls.Add(other);
			designer.Tool.ShowRibbonDesigner();
			form = (XRDesignRibbonForm)designer.Tool.RibbonDesignForm;
			// The selection goes through the active panel's service, so ribbon items that follow
			// the selection see both labels.
			Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label, other });
		}
		/// <summary>
		/// Finds the first group of the given kind, which throws if the page has none. It looks
		/// through that group's links and the links nested one level inside button groups, and
		/// returns the first item of type T bound to the command; a missing match throws as well.
		/// </summary>
		static T Linked<T>(RibbonPage page, XRDesignRibbonPageGroupKind kind, ReportCommand command) where T : BarItem {
			List<BarItem> links = page.Groups.Cast<XRDesignRibbonPageGroup>().First(group => group.Kind == kind).ItemLinks;
			return links.Concat(links.OfType<BarButtonGroup>().SelectMany(group => group.ItemLinks)).OfType<T>().First(item => ((ISupportReportCommand)item).Command == command);
		}
		T Home<T>(XRDesignRibbonPageGroupKind kind, ReportCommand command) where T : BarItem {
			// Single requires the form's ribbon to hold exactly one home page.
			return Linked<T>(form.RibbonControl.Pages.OfType<XRHomeRibbonPage>().Single(), kind, command);
		}
		// Presses and releases the mouse on the ribbon where it shows the item, as a user would, and returns what it drops down.
		ToolStripDropDown ClickInRibbon(BarItem item) {
			RibbonControl ribbon = form.RibbonControl;
			// Widening the form before the hit test gives the ribbon room to lay out the item so
			// the scan can find it.
			form.Width = 1600;
			// Scans a grid of points 6 pixels apart, row by row from the top left, and keeps the
			// first point whose hit test is this item; a ribbon 120 by 600 gives 20 rows of 100
			// points. First throws if no grid point lands on the item.
			Point point = Enumerable.Range(0, ribbon.Height / 6).SelectMany(y => Enumerable.Range(0, ribbon.Width / 6).Select(x => new Point(x * 6, y * 6))).First(at => ribbon.CalcHitInfo(at) == item);
			// The two messages go in array order, press before release, at the same point.
			foreach(int msg in new[] { 0x201, 0x202 }) {
				// wParam is 0x202 minus the message, so it is 1 for the press and 0 for the
				// release. lParam packs y into the high 16 bits and x into the low ones, so point
				// (12, 30) gives 30 << 16 | 12 = 1966092.
				Message message = Message.Create(ribbon.Handle, msg, (IntPtr)(0x202 - msg), (IntPtr)(point.Y << 16 | point.X));
				// WndProc is protected, so it is invoked by reflection to deliver the message
				// straight to the ribbon without a real mouse.
				typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ribbon, new object[] { message });
			}
			// The drop-down that the click opened is kept in the ribbon's private field dropDown;
			// callers cast its items to reach the hosted editor or gallery.
			return (ToolStripDropDown)typeof(RibbonControl).GetField("dropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ribbon);
		}
		static void Pick(CommandBarEditItem item, Func<object, bool> choice) {
			// Setting the first combo entry the predicate accepts as EditValue is what applies it
			// to the selection; First throws if no entry matches.
			item.EditValue = ((RepositoryItemComboBox)item.Edit).Items.First(choice);
		}
		// The file the user picks in the open or save dialog.
		sealed class PickedFile : IOpenFileDialog, ISaveFileDialog {
			public string Filter { get; set; }
			public int FilterIndex { get; set; }
			public string FileName { get; set; }
			/// <summary>
			/// Returns OK without showing any window, so the controller goes on to use FileName as
			/// the chosen file.
			/// </summary>
			public CommonDialogResult ShowDialog() {
				return CommonDialogResult.OK;
			}
			public CommonDialogResult ShowDialog(IWin32Window owner) {
				return ShowDialog();
			}
			public void Dispose() {
			}
		}
		void PickFile(string field, string path) {
			// Replaces the controller's private dialog field named by field, here saveFileDialog
			// or openFileDialog, so the next save or open uses path without prompting.
			typeof(XRDesignMdiController).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form.DesignMdiController, new PickedFile() { FileName = path });
		}

		[Fact]
		public void LegacyRibbonJoinsTheControllerAndSetsThePickedFontNameAndSize() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ShowRibbonWithTwoLabelsSelected(designer);
				// The legacy configurator builds this ribbon apart from the form, and the ribbon
				// is then handed to the form's controller; the test disposes it itself at the end.
				RibbonControl ribbon = new RibbonControl();
				new LegacyXRDesignRibbonControllerConfigurator(ribbon, null).Configure();
				form.RibbonController.RibbonControl = ribbon;
				RibbonPage designPage = ribbon.Pages.Cast<RibbonPage>().Single();
				CommandBarEditItem fontName = Linked<CommandBarEditItem>(designPage, XRDesignRibbonPageGroupKind.Font, ReportCommand.FontName);
				// Picks any font name other than the label's current one, so the assertion proves
				// a change; the chosen value is read back from the edit item.
				Pick(fontName, name => !Equals(name, designer.Label.Font.Name));
				Pick(Linked<CommandBarEditItem>(designPage, XRDesignRibbonPageGroupKind.Font, ReportCommand.FontSize), size => Equals(size, 20f));
				// Both selected labels must carry the picked name and size 20.
				Assert.All(new[] { designer.Label, other }, label => Assert.Equal(Tuple.Create(fontName.EditValue, 20f), Tuple.Create((object)label.Font.Name, label.Font.Size)));
				ribbon.Dispose();
			}
		}
		[Fact]
		public void RibbonFormMakesSavesAndOpensReportsAndZooms() {
			// A fresh temp file name for each run; the finally block deletes it even when an
			// assertion fails.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".repx");
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					ShowRibbonWithTwoLabelsSelected(designer);
					ZoomService zoom = ZoomService.GetInstance(Panel.GetService<IDesignerHost>());
					Home<CommandBarItem>(XRDesignRibbonPageGroupKind.Zoom, ReportCommand.ZoomIn).PerformClick();
					// Zoom in takes the factor from 1 to 1.1, checked to 3 decimals, and zoom out
					// then returns it to 1.
					Assert.Equal(1.1f, zoom.ZoomFactor, 3);
					Home<CommandBarItem>(XRDesignRibbonPageGroupKind.Zoom, ReportCommand.ZoomOut).PerformClick();
					Assert.Equal(1f, zoom.ZoomFactor, 3);
					PickFile("saveFileDialog", path);
					// Saves the report with both labels to path through the picked-file dialog.
					Home<CommandBarItem>(XRDesignRibbonPageGroupKind.Report, ReportCommand.SaveFile).PerformClick();
					Assert.True(File.Exists(path));
					// The new report is expected to take the Landscape value from the controller's
					// report settings.
					form.DesignMdiController.ReportSettings.Landscape = true;
					Home<CommandBarItem>(XRDesignRibbonPageGroupKind.Report, ReportCommand.NewReport).PerformClick();
					Assert.True(Panel.Report.Landscape);
					// The new report's detail band starts empty, so the labels seen after opening
					// can only come from the saved file.
					Assert.Empty(Panel.Report.Bands[BandKind.Detail].Controls);
					PickFile("openFileDialog", path);
					Home<CommandBarItem>(XRDesignRibbonPageGroupKind.Report, ReportCommand.OpenFile).PerformClick();
					// Opening the saved file restores both labels by name, in the order they were
					// added.
					Assert.Equal(new[] { "label", "other" }, Panel.Report.Bands[BandKind.Detail].Controls.Cast<XRControl>().Select(control => control.Name));
				}
			} finally {
				File.Delete(path);
			}
		}
		[Fact]
		public void ColourEditorsSetThePickedColoursWhichTheViewPaintsAndCtrlZInTheViewThatKeepsTheFocusRevertsThem() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ShowRibbonWithTwoLabelsSelected(designer);
				// The second label's original colours. The final assertion expects both labels to
				// return to these, so both must start with the same colours.
				Tuple<Color, Color> colours = Tuple.Create(other.ForeColor, other.BackColor);
				IBandViewInfoService view = Panel.GetService<IBandViewInfoService>();
				// The design view gets focus first; the ribbon work must leave the focus there for
				// Ctrl+Z to reach the view.
				view.View.Focus();
				// The fore colour item drops down a host whose first item holds a ComboBoxEdit.
				ComboBoxEdit foreColor = (ComboBoxEdit)((ToolStripControlHost)ClickInRibbon(Home<CommandBarEditItem>(XRDesignRibbonPageGroupKind.Font, ReportCommand.ForeColor)).Items[0]).Control;
				// Pressing an editor button opens the edit's list, which is kept in ButtonEdit's
				// private dropDown field; its first item hosts the ListBox.
				foreColor.PerformClick(new EditorButton());
				ListBox list = (ListBox)((ToolStripControlHost)((ToolStripDropDown)typeof(ButtonEdit).GetField("dropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(foreColor)).Items[0]).Control;
				// The index of red in the list is the index of Color.Red in the edit's items, and
				// the click event that follows commits the choice.
				list.SelectedIndex = foreColor.Properties.Items.IndexOf(Color.Red);
				DesignerInput.Send(list, "OnClick", EventArgs.Empty);
				Pick(Home<CommandBarEditItem>(XRDesignRibbonPageGroupKind.Font, ReportCommand.BackColor), colour => Equals(colour, Color.Yellow));
				Assert.All(new[] { designer.Label, other }, label => Assert.Equal(Tuple.Create(Color.Red, Color.Yellow), Tuple.Create(label.ForeColor, label.BackColor)));
				// Invalidating the view info makes the view lay out again, so the pixels read next
				// show the new colours.
				view.InvalidateViewInfo();
				List<Color> pixels = DesignerInput.Pixels(view.View, view.GetControlClientBounds(designer.Label));
				Assert.Contains(pixels, pixel => pixel.ToArgb() == Color.Yellow.ToArgb());
				// Text pixels are matched by a loose reddish range instead of exact red, which
				// allows for text pixels that are not exactly red.
				Assert.Contains(pixels, pixel => pixel.R > 150 && pixel.G < 100 && pixel.B < 100);
				Assert.True(view.View.Focused);
				// Two Ctrl+Z presses, one for each of the two colour changes.
				DesignerInput.Send(view.View, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
				DesignerInput.Send(view.View, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
				Assert.All(new[] { designer.Label, other }, label => Assert.Equal(colours, Tuple.Create(label.ForeColor, label.BackColor)));
			}
		}
		[Fact]
		public void AStylePickedInTheGalleryPaintsTheLabelsInItsColoursAndFontWhereTheyHaveNoneOfTheirOwnAndCtrlZPaintsThemAsBefore() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ShowRibbonWithTwoLabelsSelected(designer);
				// The second label's own back colour, which the style must not override.
				other.BackColor = Color.Lime;
				((IMenuCommandServiceEx)Panel.GetService<IMenuCommandService>()).GlobalInvoke(ReportExplorerCommands.AddStyle);
				// Adding a style through the explorer command leaves exactly one style in the
				// sheet, which the test then colours.
				XRControlStyle style = designer.Report.StyleSheet.Single();
				style.BackColor = Color.Yellow;
				style.ForeColor = Color.Red;
				style.Font = new Font("Arial", 16, FontStyle.Bold);
				Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label, other });
				IBandViewInfoService view = Panel.GetService<IBandViewInfoService>();
				view.View.Focus();
				// The gallery drops down from the ribbon. Its first item is the one style, and
				// clicking it applies that style to both selected labels.
				ClickInRibbon(Home<CommandGalleryBarItem>(XRDesignRibbonPageGroupKind.Styles, ReportCommand.StyleName)).Items[0].PerformClick();
				Func<XRLabel, List<Color>> pixels = label => DesignerInput.Pixels(view.View, view.GetControlClientBounds(label));
				Func<Color, bool> red = pixel => pixel.R > 150 && pixel.G < 100 && pixel.B < 100;
				// Count of reddish pixels drawn in the label with the style's 16-point bold font,
				// used below as a yardstick.
				int bold = pixels(designer.Label).Count(red);
				Assert.Contains(pixels(designer.Label), pixel => pixel.ToArgb() == Color.Yellow.ToArgb());
				// The second label keeps its own lime back colour and shows none of the style's
				// yellow.
				Assert.Contains(pixels(other), pixel => pixel.ToArgb() == Color.Lime.ToArgb());
				Assert.DoesNotContain(pixels(other), pixel => pixel.ToArgb() == Color.Yellow.ToArgb());
				// Shrinking the style's font to 6 points must repaint the label with fewer red
				// pixels: if the bold count was 400, the new count must lie between 1 and 200.
				style.Font = new Font("Arial", 6);
				Assert.InRange(pixels(designer.Label).Count(red), 1, bold / 2);
				// One Ctrl+Z undoes the style pick, after which the label shows neither the
				// style's yellow nor reddish text.
				DesignerInput.Send(view.View, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
				Assert.DoesNotContain(pixels(designer.Label), pixel => pixel.ToArgb() == Color.Yellow.ToArgb() || red(pixel));
			}
		}
		[Fact]
		public void StyleAddedOrDeletedInTheReportExplorerShowsInTheGalleryAtOnceAndUndoOfTheDeleteBringsItBack() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ShowRibbonWithTwoLabelsSelected(designer);
				((IMenuCommandServiceEx)Panel.GetService<IMenuCommandService>()).GlobalInvoke(ReportExplorerCommands.AddStyle);
				// Looked up before the delete, so the same gallery object is checked after the
				// style list changes.
				CommandGalleryBarItem styleItem = Home<CommandGalleryBarItem>(XRDesignRibbonPageGroupKind.Styles, ReportCommand.StyleName);
				InRibbonGallery styles = styleItem.Gallery;
				Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label });
				ClickInRibbon(styleItem).Items[0].PerformClick();
				// xrControlStyle1 is the name the added style received, and clicking it in the
				// gallery sets it as the label's StyleName.
				Assert.Equal("xrControlStyle1", designer.Label.StyleName);
				XRControlStyle deleted = designer.Report.StyleSheet.Single();
				Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { deleted });
				((IMenuCommandServiceEx)Panel.GetService<IMenuCommandService>()).GlobalInvoke(ReportExplorerCommands.DeleteStyle);
				// The gallery empties as soon as the explorer deletes the style, with no refresh
				// in between.
				Assert.Empty(styles.Groups[0].Items);
				Home<CommandBarItem>(XRDesignRibbonPageGroupKind.Edit, ReportCommand.Undo).PerformClick();
				// Undo brings back the very same style object and restores the label's StyleName.
				Assert.Same(deleted, designer.Report.StyleSheet.Single());
				Assert.Equal("xrControlStyle1", designer.Label.StyleName);
				// Gallery items are tagged with the style's name.
				Assert.Equal(deleted.Name, styles.Groups[0].Items.Single().Tag);
				// The report explorer tree lists the restored style again under the Styles node of
				// its first node, tagged with the same object.
				TreeView explorer = form.DesignDockManager.GetDesignDockPanels().OfType<ReportExplorerDockPanel>().Single().Controls.OfType<XRDesignReportExplorer>().Single();
				Assert.Same(deleted, explorer.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Styles").Nodes[0].Tag);
			}
		}
	}
}
