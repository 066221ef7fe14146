/*
 * Stand-in for the printing library's ids of its localized strings.
 */
namespace DevExpress.XtraPrinting.Localization {
	public enum PreviewStringId {
		PaperSizeDescription,
		Margins_Normal,
		Margins_Narrow,
		Margins_Moderate,
		Margins_Wide
	}
}
