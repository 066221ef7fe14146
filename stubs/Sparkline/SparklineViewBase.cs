/*
 * Stand-in for the sparkline library's view: how a sparkline draws its values, made by kind.
 */
namespace DevExpress.Sparkline {
	public partial class SparklineViewBase {
		protected SparklineViewBase(SparklineViewType type) {
			Type = type;
		}
		public SparklineViewType Type { get; }
		public static SparklineViewBase CreateView(SparklineViewType type) {
			return new SparklineViewBase(type);
		}
	}
}
