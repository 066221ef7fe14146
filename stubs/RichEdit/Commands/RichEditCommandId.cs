/*
 * Stand-in for the rich edit control's command ids.
 */
namespace DevExpress.XtraRichEdit.Commands {
	public enum RichEditCommandId {
		None,
		ClearFormatting
	}
}
