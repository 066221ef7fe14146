/*
 * Stand-in for the chart library's collection of a chart's series, which names new series.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraCharts {
	public partial class SeriesCollection : Collection<Series> {
		public string GenerateName() {
			for(int i = 1; ; i++) {
				string name = "Series " + i;
				bool used = false;
				foreach(Series series in this)
					used |= series.Name == name;
				if(!used)
					return name;
			}
		}
		public Series Add(string name, ViewType view) {
			Series series = new Series(name, view);
			Add(series);
			return series;
		}
	}
}
