/*
 * Stand-in for the chart library's appearance: a named look that goes with one palette.
 */
namespace DevExpress.XtraCharts {
	public partial class ChartAppearance {
		public ChartAppearance(string name, string paletteName) {
			Name = name;
			PaletteName = paletteName;
		}
		public string Name { get; }
		public string PaletteName { get; }
	}
}
