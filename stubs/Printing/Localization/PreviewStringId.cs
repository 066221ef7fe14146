/*
 * Stand-in for the printing library's ids of its localized strings.
 */
namespace DevExpress.XtraPrinting.Localization {
	public enum PreviewStringId {
		Margins_Moderate,
		Margins_Narrow,
		Margins_Normal,
		Margins_Wide,
		Msg_InvalidFile,
		Msg_InvalidImage,
		Msg_RedundantTags,
		PaperSizeDescription,
		PredefinedParameters_CustomValuesDescription
	}
}
