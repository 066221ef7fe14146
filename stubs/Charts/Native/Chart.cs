/*
 * Stand-in for the chart library's inner chart: it tells its owner before and after a change,
 * knows the container its owner is sited in, and holds the palette in use.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraCharts.Native {
	public partial class Chart {
		public Chart(IContainer container) {
			Container = container;
		}
		public IContainer Container { get; set; }
		public Palette Palette { get; set; }
		public event EventHandler Changing;
		public event EventHandler Changed;
		public void PerformChanging() {
			Changing?.Invoke(this, EventArgs.Empty);
		}
		public void PerformChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
