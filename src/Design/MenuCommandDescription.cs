/*
 * A custom command a program adds to the designer's context menus.
 */
namespace DevExpress.XtraReports.Design {
	public class MenuCommandDescription {
	}
}
