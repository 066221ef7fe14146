/*
 * Stand-in for the rich edit control's options: its vertical scrollbar.
 */
namespace DevExpress.XtraRichEdit {
	public partial class RichEditControlOptions {
		public ScrollbarOptions VerticalScrollbar { get; } = new ScrollbarOptions();
		public partial class ScrollbarOptions {
			public RichEditScrollbarVisibility Visibility { get; set; }
		}
	}
}
