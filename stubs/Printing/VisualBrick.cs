/*
 * Stand-in for the printing layer's visual brick: what a report control prints as.
 */
namespace DevExpress.XtraPrinting {
	public partial class VisualBrick {
	}
}
