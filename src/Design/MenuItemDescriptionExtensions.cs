/*
 * Trims a list of context menu items to the commands the menu command service supports, with no
 * separator left at either end or next to another.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public static class MenuItemDescriptionExtensions {
		public static void RemoveNotSupportedItems(this IList<MenuItemDescription> items, IMenuCommandService menuCommandService) {
			for(int i = items.Count - 1; i >= 0; i--) {
				if(items[i].IsSeparator)
					continue;
				MenuCommand command = menuCommandService.FindCommand(items[i].CommandID);
				if(command == null || !command.Supported)
					items.RemoveAt(i);
			}
			for(int i = items.Count - 1; i >= 0; i--) {
				if(items[i].IsSeparator && (i == 0 || i == items.Count - 1 || items[i - 1].IsSeparator))
					items.RemoveAt(i);
			}
		}
	}
}
