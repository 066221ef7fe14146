/*
 * Designer of a chart control: its wizard edits the chart's series in the chart library's series
 * editor, as one designer transaction.
 */
using DevExpress.XtraCharts.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRChartDesigner : XRControlDesigner {
		public void ShowWizard() {
			XRChart chart = (XRChart)Component;
			using(SeriesCollectionForm form = new SeriesCollectionForm(chart.Chart)) {
				new TransactionHelper(fDesignerHost).PerformInTransaction("Chart Wizard", () => {
					chart.Chart.PerformChanging();
					DialogRunner.ShowDialog(form, fDesignerHost);
					chart.Chart.PerformChanged();
				});
			}
		}
	}
}
