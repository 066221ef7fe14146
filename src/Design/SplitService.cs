/*
 * Tells whether the design view is in the middle of sizing a band (a split): its height, or its
 * width when the split is vertical.
 */
namespace DevExpress.XtraReports.Design {
	public class SplitService {
		public bool IsRunning { get; internal set; }
		public bool IsVerticalSplitting { get; internal set; }
	}
}
