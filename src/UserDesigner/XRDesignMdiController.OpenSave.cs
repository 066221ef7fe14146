/*
 * The open and save commands of each design panel the controller opens. Open asks for a layout
 * file, reads the report it holds when the loading controller accepts it and opens that report
 * like a new one; save writes the panel's report to the file it came from, asking for a file when
 * it has none. The file dialogs are kept for the next use.
 */
using System.ComponentModel.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Import;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner.Implementation;

namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignMdiController {
		const string layoutFileFilter = "Report layout files (*.repx)|*.repx|All files (*.*)|*.*";
		IOpenFileDialog openFileDialog;
		ISaveFileDialog saveFileDialog;
		void AddOpenSaveCommands(XRDesignPanel panel) {
			IMenuCommandService menuCommandService = panel.GetService<IMenuCommandService>();
			if(menuCommandService == null)
				return;
			menuCommandService.AddCommand(new MenuCommand((sender, e) => OpenLayout(panel), UICommands.OpenFile));
			menuCommandService.AddCommand(new MenuCommand((sender, e) => SaveLayout(panel), UICommands.SaveFile));
		}
		void OpenLayout(XRDesignPanel panel) {
			if(openFileDialog == null)
				openFileDialog = DialogCreator.CreateOpenFileDialog();
			openFileDialog.Filter = layoutFileFilter;
			if(DialogRunner.ShowDialog(openFileDialog, panel) != DialogResult.OK)
				return;
			string fileName = openFileDialog.FileName;
			XtraReport report;
			using(Stream stream = File.OpenRead(fileName)) {
				if(!new ReportLoadingController(panel.GetService<IDesignerHost>()).CanLoadReport(stream, fileName))
					return;
				try {
					report = new RepxConverter().Convert(stream);
				} catch(XmlException e) {
					NotificationService.ShowException<XtraReport>(DesignLookAndFeelHelper.GetLookAndFeel(panel.GetService<IDesignerHost>()), panel, e);
					return;
				}
			}
			IDesignForm form = Form as IDesignForm;
			if(form != null)
				form.OpenReport(report);
			else
				OpenReport(report);
			ActiveDesignPanel.FileName = fileName;
		}
		void SaveLayout(XRDesignPanel panel) {
			string fileName = panel.FileName;
			if(string.IsNullOrEmpty(fileName)) {
				if(saveFileDialog == null)
					saveFileDialog = DialogCreator.CreateSaveFileDialog();
				saveFileDialog.Filter = layoutFileFilter;
				if(DialogRunner.ShowDialog(saveFileDialog, panel) != DialogResult.OK)
					return;
				fileName = saveFileDialog.FileName;
			}
			panel.Report.SaveLayout(fileName);
			panel.FileName = fileName;
		}
		void DisposeFileDialogs() {
			openFileDialog?.Dispose();
			openFileDialog = null;
			saveFileDialog?.Dispose();
			saveFileDialog = null;
		}
	}
}
