/*
 * Stand-in for the navigation frame's page-transition settings.
 */
namespace DevExpress.XtraBars.Navigation {
	public partial class TransitionAnimationProperties {
		public int FrameCount { get; set; }
	}
}
