using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class EditorTests2 {
		// Stands in for the file dialog the editor would show: the user picks the given path, or
		// cancels when there is none.
		sealed class PickedFile : DevExpress.Utils.CommonDialogs.IOpenFileDialog {
			readonly string path;
			public PickedFile(string path) {
				this.path = path;
			}
			public string Filter { get; set; }
			public int FilterIndex { get; set; }
			public string FileName { get; set; }
			public DevExpress.Utils.CommonDialogs.Internal.DialogResult ShowDialog() {
				FileName = path;
				return path != null ? DevExpress.Utils.CommonDialogs.Internal.DialogResult.OK : DevExpress.Utils.CommonDialogs.Internal.DialogResult.Cancel;
			}
			public DevExpress.Utils.CommonDialogs.Internal.DialogResult ShowDialog(IWin32Window owner) {
				return ShowDialog();
			}
			public void Dispose() {
			}
		}
		static void PickFile(UITypeEditor editor, string path) {
			typeof(FileNameEditor).GetField("openFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, new PickedFile(path));
		}
		static XRPdfContent AddPdfContent(OpenDesigner designer) {
			XRPdfContent pdf = new XRPdfContent() { Name = "pdf" };
			designer.Report.Bands[0].Controls.Add(pdf);
			designer.Host.Container.Add(pdf, pdf.Name);
			return pdf;
		}
		[Fact]
		public void PdfFileEditorReadsTheChosenFilesBytesAndACancelKeepsTheSource() {
			string path = Path.Combine(Path.GetTempPath(), "editor-tests-2.pdf");
			File.WriteAllBytes(path, new byte[] { 37, 80, 68, 70 });
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					XRPdfContent pdf = AddPdfContent(designer);
					GridEditorService grid = new GridEditorService(designer, pdf, "Source");
					Assert.IsType<PdfFileEditor>(grid.Editor);
					PickFile(grid.Editor, path);
					byte[] source = Assert.IsType<byte[]>(grid.Edit());
					Assert.Equal(new byte[] { 37, 80, 68, 70 }, source);
					PickFile(grid.Editor, null);
					Assert.Same(source, grid.Edit(source));
				}
			} finally {
				File.Delete(path);
			}
		}
		// Shows the drop-down the editor gives in a form, as the property grid does, and picks the
		// entry shown under the given text.
		static Action<Control> Pick(string text, List<string> shown) {
			return control => {
				using(Form host = new Form()) {
					host.Controls.Add(control);
					host.Show();
					ListBox picker = (ListBox)control;
					shown.Clear();
					shown.AddRange(picker.Items.Cast<object>().Select(item => picker.GetItemText(item)));
					picker.SelectedIndex = shown.IndexOf(text);
					host.Controls.Remove(control);
				}
			};
		}
		[Fact]
		public void ReportSourceEditorCreatesThePickedReportClassAndDisposesTheOldSource() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSubreport subreport = new XRSubreport() { Name = "subreport" };
				designer.Report.Bands[0].Controls.Add(subreport);
				designer.Host.Container.Add(subreport, subreport.Name);
				GridEditorService grid = new GridEditorService(designer, subreport, "ReportSource");
				Assert.IsType<ReportSourceEditor>(grid.Editor);
				List<string> shown = new List<string>();
				grid.DropDown = Pick(typeof(SourceReport).FullName, shown);
				SourceReport source = Assert.IsType<SourceReport>(grid.Edit());
				Assert.Equal("(none)", shown[0]);
				Assert.Contains(typeof(SourceReport).FullName, shown);
				Assert.DoesNotContain(typeof(XtraReport).FullName, shown);
				grid.DropDown = Pick(typeof(SourceReport).FullName, shown);
				Assert.Same(source, grid.Edit(source));
				Assert.False(source.IsDisposed);
				grid.DropDown = Pick("(none)", shown);
				Assert.Null(grid.Edit(source));
				Assert.True(source.IsDisposed);
			}
		}
	}
	public class SourceReport : XtraReport {
		public bool IsDisposed { get; private set; }
		protected override void Dispose(bool disposing) {
			IsDisposed = true;
			base.Dispose(disposing);
		}
	}
}
