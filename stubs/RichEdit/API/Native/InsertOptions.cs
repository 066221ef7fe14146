/*
 * Stand-in for the rich edit API's ways pasted content is formatted.
 */
namespace DevExpress.XtraRichEdit.API.Native {
	public enum InsertOptions {
		MatchDestinationFormatting,
		KeepSourceFormatting,
		KeepTextOnly
	}
}
