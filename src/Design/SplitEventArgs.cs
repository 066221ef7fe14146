/*
 * Where a splitter drag is, in screen pixels, and whether the drag is to be cancelled.
 */
using System;

namespace DevExpress.XtraReports.Design {
	public class SplitEventArgs : EventArgs {
		public SplitEventArgs(float splitX, float splitY) {
			SplitX = splitX;
			SplitY = splitY;
		}
		public float SplitX { get; }
		public float SplitY { get; }
		public int RoundedSplitX { get { return (int)Math.Round(SplitX); } }
		public int RoundedSplitY { get { return (int)Math.Round(SplitY); } }
		public bool Cancel { get; set; }
	}
}
