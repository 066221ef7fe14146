/*
 * Exercises Open and Save of the MDI controller with its file dialogs replaced by PickedFile,
 * which reflection writes into the controller's private dialog fields. Save writes a .repx layout
 * that RepxConverter reads back outside the designer, and Open loads a file into a new panel. Once
 * a report has a file, Save writes there without asking again. Shape reduces a report to a sorted
 * list of band and control descriptions so a reopened report can be compared with the saved one.
 * Cancelled dialogs and unloadable files must leave the current panel and report in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraReports.Import;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using CommonDialogResult = DevExpress.Utils.CommonDialogs.Internal.DialogResult;

namespace Tests {
	public class OpenSaveTests {
		// Stands in for the file dialogs the controller shows: the user picks the given path, or
		// cancels when there is none.
		sealed class PickedFile : IOpenFileDialog, ISaveFileDialog {
			/// <summary>
			/// A null path makes every ShowDialog a cancel.
			/// </summary>
			readonly string path;
			/// <summary>
			/// Counts the ShowDialog calls so tests can tell whether Save asked for a file.
			/// </summary>
			public int Shown;
			public PickedFile(string path) {
				this.path = path;
			}
			public string Filter { get; set; }
			public int FilterIndex { get; set; }
			public string FileName { get; set; }
			public CommonDialogResult ShowDialog() {
				Shown++;
				// FileName is set even on cancel, to null.
				FileName = path;
				return path != null ? CommonDialogResult.OK : CommonDialogResult.Cancel;
			}
			public CommonDialogResult ShowDialog(IWin32Window owner) {
				return ShowDialog();
			}
			public void Dispose() {
			}
		}
		/// <summary>
		/// Overwrites the named private field of the controller. A name that does not exist makes
		/// GetField return null and SetValue throw. Each call installs a new PickedFile, so its
		/// Shown counts only calls made after it was installed.
		/// </summary>
		static PickedFile Pick(OpenDesigner designer, string field, string path) {
			PickedFile dialog = new PickedFile(path);
			typeof(XRDesignMdiController).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(designer.Tool.DesignForm.DesignMdiController, dialog);
			return dialog;
		}
		/// <summary>
		/// Builds a unique name in the temp folder; the file itself is not created here.
		/// </summary>
		static string TempLayout(string extension = ".repx") {
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
		}
		/// <summary>
		/// The band and its label are added both to the report tree and to the container, so they
		/// are sited and saved with the layout.
		/// </summary>
		static void AddHeader(OpenDesigner designer) {
			PageHeaderBand header = new PageHeaderBand() { Name = "header", HeightF = 40 };
			XRLabel title = new XRLabel() { Name = "title", Text = "Orders" };
			header.Controls.Add(title);
			designer.Report.Bands.Add(header);
			designer.Host.Container.Add(header, header.Name);
			designer.Host.Container.Add(title, title.Name);
		}
		/// <summary>
		/// Makes one entry per band and per direct child control, and controls nested deeper are
		/// not included. Sorting makes the comparison independent of collection order.
		/// </summary>
		static string[] Shape(XtraReport report) {
			List<string> shape = new List<string>();
			foreach(Band band in report.Bands) {
				shape.Add(band.GetType().Name + " " + band.Name + " " + band.HeightF);
				foreach(XRControl control in band.Controls)
					shape.Add(control.GetType().Name + " " + control.Name + " " + control.Text);
			}
			shape.Sort();
			return shape.ToArray();
		}
		/// <summary>
		/// Reads the file with its own converter, independent of the designer, to see what was
		/// actually written.
		/// </summary>
		static XtraReport ReadLayout(string path) {
			using(Stream stream = File.OpenRead(path))
				return new RepxConverter().Convert(stream);
		}

		[Fact]
		public void SaveWritesTheReportThatOpenOpensAgainInANewPanel() {
			string path = TempLayout();
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					AddHeader(designer);
					string[] shape = Shape(designer.Report);
					PickedFile save = Pick(designer, "saveFileDialog", path);
					// No file is known yet, so Save shows the dialog once, with a filter that
					// offers .repx.
					designer.Panel.ExecCommand(ReportCommand.SaveFile);
					Assert.Equal(1, save.Shown);
					Assert.Contains("*.repx", save.Filter);
					Assert.True(File.Exists(path));

					XRDesignPanel oldPanel = designer.Panel;
					Pick(designer, "openFileDialog", path);
					// Opening from the old panel creates a new panel that becomes both the
					// designer's current panel and the dock manager's panel.
					oldPanel.ExecCommand(ReportCommand.OpenFile);
					XRDesignPanel panel = designer.Panel;
					Assert.NotSame(oldPanel, panel);
					Assert.NotSame(designer.Report, panel.Report);
					Assert.Same(panel.Report, designer.Host.RootComponent);
					Assert.Same(panel, designer.Tool.DesignForm.DesignDockManager.XRDesignPanel);
					Assert.Equal(shape, Shape(panel.Report));
					// The reopened report's five components are sited under the names they were
					// saved with.
					Assert.Equal(new[] { "report", "detail", "label", "header", "title" }.OrderBy(n => n),
						designer.Host.Container.Components.Cast<System.ComponentModel.IComponent>().Select(c => c.Site.Name).OrderBy(n => n));
				}
			} finally {
				File.Delete(path);
			}
		}
		[Fact]
		public void SaveWritesAnOpenedOrSavedReportBackToItsFileWithoutAsking() {
			string path = TempLayout();
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					PickedFile save = Pick(designer, "saveFileDialog", path);
					designer.Panel.ExecCommand(ReportCommand.SaveFile);
					designer.Label.Text = "Saved twice";
					// The second Save finds the file from the first and writes without showing the
					// dialog again.
					designer.Panel.ExecCommand(ReportCommand.SaveFile);
					Assert.Equal(1, save.Shown);
					Assert.Equal("Saved twice", ReadLayout(path).Bands[BandKind.Detail].Controls[0].Text);

					Pick(designer, "openFileDialog", path);
					designer.Panel.ExecCommand(ReportCommand.OpenFile);
					designer.Panel.Report.Bands[BandKind.Detail].Controls[0].Text = "Opened and saved";
					// After Open the report is tied to the opened file, so this Save also goes
					// there and the save dialog's count stays at 1.
					designer.Panel.ExecCommand(ReportCommand.SaveFile);
					Assert.Equal(1, save.Shown);
					Assert.Equal("Opened and saved", ReadLayout(path).Bands[BandKind.Detail].Controls[0].Text);
				}
			} finally {
				File.Delete(path);
			}
		}
		[Fact]
		public void CancelledDialogsOrARefusedFileChangeNothing() {
			string path = TempLayout();
			string text = TempLayout(".txt");
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					XRDesignPanel panel = designer.Panel;
					PickedFile open = Pick(designer, "openFileDialog", null);
					// Cancelling Open keeps the same panel and report.
					panel.ExecCommand(ReportCommand.OpenFile);
					Assert.Equal(1, open.Shown);
					Assert.Same(panel, designer.Panel);
					Assert.Same(designer.Report, panel.Report);

					PickedFile save = Pick(designer, "saveFileDialog", null);
					panel.ExecCommand(ReportCommand.SaveFile);
					// With no file known and each dialog cancelled, both Saves ask again, so the
					// count reaches 2.
					panel.ExecCommand(ReportCommand.SaveFile);
					Assert.Equal(2, save.Shown);

					Pick(designer, "saveFileDialog", path);
					panel.ExecCommand(ReportCommand.SaveFile);
					// The copy has a valid layout but a .txt extension, and opening it leaves the
					// panel and report as they were.
					File.Copy(path, text);
					Pick(designer, "openFileDialog", text);
					panel.ExecCommand(ReportCommand.OpenFile);
					Assert.Same(panel, designer.Panel);
					Assert.Same(designer.Report, panel.Report);

					// Neither plain text nor an empty Components element loads. Each attempt shows
					// a message box, which the handler reads and closes.
					foreach(string content in new[] { "Plain text, no layout", "<Components />" }) {
						File.WriteAllText(path, content);
						string error = null;
						DesignerInput.AnswerDialog(f => f.GetType().Name.Contains("MessageBox"), f => {
							error = f.Text;
							f.Close();
						});
						Pick(designer, "openFileDialog", path);
						panel.ExecCommand(ReportCommand.OpenFile);
						// The handler stored the box's Text, its caption, which is expected to be
						// the report class name.
						Assert.Equal(nameof(XtraReport), error);
						Assert.Same(panel, designer.Panel);
						Assert.Same(designer.Report, panel.Report);
						// The failed open also leaves the old label sited in the host's container.
						Assert.Same(designer.Host.Container, designer.Label.Site.Container);
					}
				}
			} finally {
				File.Delete(path);
				File.Delete(text);
			}
		}
	}
}
