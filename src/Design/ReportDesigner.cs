/*
 * Gives the report designer a localization service that refreshes the property grid when the
 * show-localizable-properties flag actually changes. It also registers the localization menu
 * commands. The commands are added only when the host provides a MenuCommandHandler.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
namespace DevExpress.XtraReports.Design {
	public class ReportDesigner : ReportDesignerBase {
		public override bool IsEUD { get { return true; } }
		protected override ILocalizationService CreateLocalizationService() {
			return new EUDLocalizationService(fDesignerHost);
		}
		protected override void ActivateMenuCommands() {
			base.ActivateMenuCommands();
			MenuCommandHandler cmdHandler = fDesignerHost.GetService(typeof(MenuCommandHandler)) as MenuCommandHandler;
			// Without a command handler there is nothing to register with, so the localization
			// commands are skipped.
			if(cmdHandler == null)
				return;
			LocalizationCommandExecutor localizationCommandExecutor = new LocalizationCommandExecutor(fDesignerHost);
			cmdHandler.AddCommandExecutor(localizationCommandExecutor, new EventHandler(localizationCommandExecutor.OnCommandStatus), true, CommandGroups.LocalizationCommands);
		}
		class EUDLocalizationService : LocalizationService {
			public override bool ShowLocalizableProperties {
				get { return base.ShowLocalizableProperties; }
				set {
					// The equality check avoids rebuilding the grid's fields when the flag is set
					// to the value it already has.
					if(base.ShowLocalizableProperties != value) {
						base.ShowLocalizableProperties = value;
						RefreshPropertyGrid();
					}
				}
			}
			public EUDLocalizationService(IServiceProvider servProvider) : base(servProvider, "Default") { }
			void RefreshPropertyGrid() {
				// Only the concrete PropertyGridService exposes the grid, so any other
				// implementation is ignored.
				PropertyGridService service = ServProvider.GetService<IPropertyGridService>() as PropertyGridService;
				if(service != null && service.PropertyGrid != null)
					service.PropertyGrid.RetrieveFields();
			}
		}
	}
}
