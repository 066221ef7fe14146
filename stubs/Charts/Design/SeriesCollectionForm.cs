/*
 * Stand-in for the chart library's series editor form: a form that lists the chart's series.
 */
using System.Windows.Forms;
using DevExpress.XtraCharts.Native;

namespace DevExpress.XtraCharts.Design {
	public partial class SeriesCollectionForm : Form {
		public SeriesCollectionForm(Chart chart) {
			Chart = chart;
			Text = "Series";
		}
		public Chart Chart { get; }
	}
}
