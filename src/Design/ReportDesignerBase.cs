/*
 * Root designer of a report. When the designer host creates it, it adds the services the
 * designer's parts ask the host for (the menu command service and the command handler that joins
 * executors to it, and the localization service), registers the menu commands, and gives the
 * design surface a view that shows the report's bands, each under a caption, with their controls.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase : ComponentDesigner, IRootDesigner {
		protected IDesignerHost fDesignerHost;
		ILocalizationService localizationService;
		MenuCommandHandler commandHandler;
		ReportFrame view;

		public XtraReport Report { get { return Component as XtraReport; } }
		public string XRLanguage {
			get { return localizationService.Language; }
			set { localizationService.Language = value; }
		}
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			fDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			AddServices();
			ActivateMenuCommands();
		}
		protected virtual void AddServices() {
			IMenuCommandService menuCommandService = fDesignerHost.GetService<IMenuCommandService>();
			if(menuCommandService == null) {
				menuCommandService = new ReportMenuCommandService(fDesignerHost);
				fDesignerHost.AddService(typeof(IMenuCommandService), menuCommandService);
			}
			commandHandler = new MenuCommandHandler(menuCommandService);
			fDesignerHost.AddService(typeof(MenuCommandHandler), commandHandler);
			localizationService = CreateLocalizationService();
			fDesignerHost.AddService(typeof(ILocalizationService), localizationService);
			AddDesignServices();
		}
		protected virtual ILocalizationService CreateLocalizationService() {
			return new LocalizationService(fDesignerHost);
		}
		protected override void Dispose(bool disposing) {
			if(disposing && fDesignerHost != null) {
				RemoveDesignServices();
				fDesignerHost.RemoveService(typeof(ILocalizationService));
				fDesignerHost.RemoveService(typeof(MenuCommandHandler));
				commandHandler?.Dispose();
				view?.Dispose();
			}
			base.Dispose(disposing);
		}
		ViewTechnology[] IRootDesigner.SupportedTechnologies {
			get { return new ViewTechnology[] { ViewTechnology.Default }; }
		}
		object IRootDesigner.GetView(ViewTechnology technology) {
			if(technology != ViewTechnology.Default)
				throw new ArgumentException("Not a supported view technology", nameof(technology));
			return view ?? (view = CreateReportFrame());
		}
	}
}
