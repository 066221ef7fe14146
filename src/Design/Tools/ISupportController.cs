/*
 * Holds the active tree-list controller and creates new controllers from a service provider.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Tools {
	public interface ISupportController {
		TreeListController ActiveController { get; set; }
		TreeListController CreateController(System.IServiceProvider serviceProvider);
	}
}
