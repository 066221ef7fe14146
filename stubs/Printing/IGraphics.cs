/*
 * Stand-in for the printing layer's drawing surface interface.
 */
namespace DevExpress.XtraPrinting {
	public partial interface IGraphics {
	}
}
