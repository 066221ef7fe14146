/*
 * The items of a designer context menu, in menu order.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Design {
	public class MenuItemDescriptionCollection : List<MenuItemDescription> {
	}
}
