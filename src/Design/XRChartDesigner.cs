/*
 * Designer of a chart control: its wizard edits the chart's series in the chart library's series
 * editor, as one designer transaction. A change the inner chart announces is reported to the
 * designer as a change of the chart control.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraCharts.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRChartDesigner : XRControlDesigner {
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			((XRChart)component).Chart.Changing += OnChartChanging;
			((XRChart)component).Chart.Changed += OnChartChanged;
		}
		protected override void Dispose(bool disposing) {
			if(disposing && Component != null) {
				((XRChart)Component).Chart.Changing -= OnChartChanging;
				((XRChart)Component).Chart.Changed -= OnChartChanged;
			}
			base.Dispose(disposing);
		}
		void OnChartChanging(object sender, EventArgs e) {
			changeService?.OnComponentChanging(Component, null);
		}
		void OnChartChanged(object sender, EventArgs e) {
			changeService?.OnComponentChanged(Component, null, null, null);
		}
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
