/*
 * Stand-in for the chart library's palette: a named set of colors.
 */
namespace DevExpress.XtraCharts {
	public partial class Palette {
		public Palette(string name) {
			Name = name;
		}
		public string Name { get; }
	}
}
