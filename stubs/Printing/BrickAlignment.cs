/*
 * Stand-in for the printing layer's alignment of a brick within its area.
 */
namespace DevExpress.XtraPrinting {
	public enum BrickAlignment {
		None,
		Near,
		Center,
		Far
	}
}
