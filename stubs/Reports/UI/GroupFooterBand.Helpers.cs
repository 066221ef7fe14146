/*
 * Stand-in for the reporting engine's group footer: the weight that orders a footer of a level
 * among the report's bands (inner groups first).
 */
namespace DevExpress.XtraReports.UI {
	public partial class GroupFooterBand {
		public static int GetWeightingFactor(int level) {
			return 4000 + level;
		}
	}
}
