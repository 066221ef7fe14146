/*
 * The report's view of the data source wizard page that picks the constructor of an object data
 * source.
 */
using System.Windows.Forms;
using DevExpress.DataAccess.Wizard.Views;

namespace DevExpress.XtraReports.Wizards.Views {
	public class ChooseObjectConstructorPageViewEx : UserControl, IChooseObjectConstructorPageView {
	}
}
