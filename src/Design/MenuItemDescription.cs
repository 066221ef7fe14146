/*
 * One item of a designer context menu.
 */
namespace DevExpress.XtraReports.Design {
	public partial class MenuItemDescription {
	}
}
