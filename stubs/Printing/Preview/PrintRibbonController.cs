/*
 * Stand-in for the printing library's controller of the print preview ribbon pages; it holds the
 * ribbon it serves.
 */
using System.ComponentModel;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraPrinting.Preview {
	public partial class PrintRibbonController : Component {
		public RibbonControl RibbonControl { get; set; }
	}
}
