/*
 * Stand-in for the ribbon library's bar manager, the one a ribbon keeps its items in.
 */
namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonBarManager : BarManager {
		public RibbonBarManager(RibbonControl ribbon) {
			Ribbon = ribbon;
		}
		public RibbonControl Ribbon { get; private set; }
	}
}
