/*
 * Stand-in for the sparkline library's kinds of sparkline view.
 */
namespace DevExpress.Sparkline {
	public enum SparklineViewType {
		Line,
		Area,
		Bar,
		WinLoss
	}
}
