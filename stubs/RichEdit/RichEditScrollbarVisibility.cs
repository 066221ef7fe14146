/*
 * Stand-in for the rich edit control's scrollbar visibility.
 */
namespace DevExpress.XtraRichEdit {
	public enum RichEditScrollbarVisibility {
		Auto,
		Visible,
		Hidden
	}
}
