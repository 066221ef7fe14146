/*
 * The designer's adorners (the snap lines shown while controls move by keyboard or mouse):
 * ResetAll takes every adorner away, and the view that draws them hears of it.
 */
using System;

namespace DevExpress.XtraReports.Design {
	public class AdornerService {
		public event EventHandler AdornersReset;
		public void ResetAll() {
			AdornersReset?.Invoke(this, EventArgs.Empty);
		}
	}
}
