/*
 * The designer services the root designer adds to the host besides the command ones: the report's
 * data-binding mode, the focused-control dispatch, the idle relay and the smart-tag refresh; and
 * the report gallery's commands. While the designer is open, each idle moment hands the focused control to the
 * dispatch, so the commands follow the panel that has the focus, and all the designer's commands
 * come back once no panel that limits them has it. The active report, which gets new bands, is the
 * one that holds the selection, and the host tells whether it is still loading.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		IdleService idleService;
		FocusedControlService focusedControlService;

		public XtraReportBase ActiveReport {
			get {
				ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
				XRControl control = selectionService?.PrimarySelection as XRControl;
				return control as XtraReportBase ?? control?.Report ?? Report;
			}
		}
		public static bool HostIsLoading(IServiceProvider provider) {
			IDesignerHost host = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
			return host != null && host.Loading;
		}
		public static void ShowMessageOnAddingInLocalizedReport(IDesignerHost host) {
			XtraMessageBox.Show(DesignLookAndFeelHelper.GetLookAndFeel(host), ReportStringId.UD_LocalizedReportEditingMessage.GetString(), ReportStringId.UD_MsgBoxTitle.GetString(), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}
		void AddDesignServices() {
			fDesignerHost.AddService(typeof(IDataBindingService), new DataBindingService(Report, DataBindingMode.Expressions));
			if(fDesignerHost.GetService(typeof(DevExpress.Data.Browsing.Design.IDataContextService)) == null)
				fDesignerHost.AddService(typeof(DevExpress.Data.Browsing.Design.IDataContextService), new DevExpress.Data.Browsing.Design.DataContextService());
			fDesignerHost.AddService(typeof(IFieldListDragDropService), new FieldListDragDropService(fDesignerHost));
			if(fDesignerHost.GetService(typeof(DevExpress.XtraReports.Services.IFavoritePropertyService)) == null)
				fDesignerHost.AddService(typeof(DevExpress.XtraReports.Services.IFavoritePropertyService), new DevExpress.XtraReports.Services.FavoritePropertyService());
			focusedControlService = new FocusedControlService();
			focusedControlService.RegisterDefaultHandler(x => new CommandAdjuster().AdjustDesignerCommands(x));
			fDesignerHost.AddService(typeof(IFocusedControlService), focusedControlService);
			idleService = new IdleService();
			idleService.Idle += OnIdle;
			idleService.SetEnabled(true);
			fDesignerHost.AddService(typeof(IIdleService), idleService);
			fDesignerHost.AddService(typeof(XRSmartTagService), new XRSmartTagService());
			IXRMenuCommandService xrMenuCommandService = fDesignerHost.GetService<IMenuCommandService>() as IXRMenuCommandService;
			if(xrMenuCommandService != null && fDesignerHost.GetService<IXRMenuCommandService>() == null)
				fDesignerHost.AddService(typeof(IXRMenuCommandService), xrMenuCommandService);
			GalleryCommandExecutor galleryExecutor = new GalleryCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(galleryExecutor, galleryExecutor.OnCommandStatus, true, GalleryCommands.AllCommands);
			fDesignerHost.AddService(typeof(AdornerService), new AdornerService());
			commandHandler.AddCommandExecutor(new KeyMoveSizeCommandExecutor(fDesignerHost), null, true, KeyMoveSizeCommandExecutor.CommandIDs);
		}
		void OnIdle(object sender, EventArgs e) {
			focusedControlService.HandleFocusedControl(fDesignerHost);
		}
		void RemoveDesignServices() {
			fDesignerHost.RemoveService(typeof(IXRMenuCommandService));
			fDesignerHost.RemoveService(typeof(AdornerService));
			fDesignerHost.RemoveService(typeof(IIdleService));
			fDesignerHost.RemoveService(typeof(XRSmartTagService));
			fDesignerHost.RemoveService(typeof(IFocusedControlService));
			fDesignerHost.RemoveService(typeof(IDataBindingService));
			fDesignerHost.RemoveService(typeof(DevExpress.XtraReports.Services.IFavoritePropertyService));
			if(idleService != null) {
				idleService.Idle -= OnIdle;
				((IDisposable)idleService).Dispose();
			}
		}
	}
}
