/*
 * Stand-in for the bars library's bar manager: its bars and a batch of changes.
 */
using System.Collections.Generic;

namespace DevExpress.XtraBars {
	public partial class BarManager {
		readonly List<Bar> bars = new List<Bar>();
		public List<Bar> Bars { get { return bars; } }
		public void BeginInit() {
		}
		public void EndInit() {
		}
	}
}
