/*
 * Stand-in for the reporting engine's group header: the weight that orders a header of a level
 * among the report's bands (outer groups first).
 */
namespace DevExpress.XtraReports.UI {
	public partial class GroupHeaderBand {
		public static int GetWeightingFactor(int level) {
			return 1000 - level;
		}
	}
}
