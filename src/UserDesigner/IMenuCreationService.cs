/*
 * Menu kinds, plus a service that edits a given kind of menu's items and adds custom commands.
 */
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner {
	public enum MenuKind { Selection, FieldDrop, BandCollection, FieldList, ReportExplorer }
	public interface IMenuCreationService {
		void ProcessMenuItems(MenuKind menuKind, MenuItemDescriptionCollection items);
		MenuCommandDescription[] GetCustomMenuCommands();
	}
}
