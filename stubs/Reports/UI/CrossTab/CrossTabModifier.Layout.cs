/*
 * Stand-in for the reporting engine's cross-tab modifier: a change of the cross tab's layout, after
 * which its cells are laid out again.
 */
using System;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabModifier {
		public virtual void UpdateCells(Action action) {
			action();
			RebuildCells();
		}
	}
}
