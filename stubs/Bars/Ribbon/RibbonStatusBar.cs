/*
 * Stand-in for the ribbon library's status bar at the bottom of a ribbon form.
 */
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonStatusBar : StatusStrip {
		public RibbonControl Ribbon { get; set; }
	}
}
