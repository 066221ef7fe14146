/*
 * Stand-in for the chart library's palettes a chart can choose from, by name.
 */
using System.Collections.Generic;

namespace DevExpress.XtraCharts {
	public partial class PaletteRepository : Dictionary<string, Palette> {
	}
}
