/*
 * Stand-in for the printing library's page orientations.
 */
namespace DevExpress.XtraPrinting {
	public enum PageOrientation {
		Default,
		Portrait,
		Landscape
	}
}
