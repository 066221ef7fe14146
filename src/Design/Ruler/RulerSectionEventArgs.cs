/*
 * Carries the ruler section that an event concerns, set once at construction.
 */
using System;
namespace DevExpress.XtraReports.Design.Ruler {
	public class RulerSectionEventArgs : EventArgs {
		public RulerSection RulerSection { get; private set; }
		public RulerSectionEventArgs(RulerSection section) {
			RulerSection = section;
		}
	}
}
