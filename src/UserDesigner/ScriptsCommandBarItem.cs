/*
 * The ribbon button that shows the scripts tab of the designer.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public class ScriptsCommandBarItem : CommandBarItem {
		public ScriptsCommandBarItem() : base(ReportCommand.ShowScriptsTab) { }
	}
}
