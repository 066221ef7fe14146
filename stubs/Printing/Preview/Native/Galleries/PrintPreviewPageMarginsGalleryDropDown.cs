/*
 * Stand-in for the printing library's page margins gallery: the text describing a set of margins.
 */
using DevExpress.DocumentView;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting.Preview.Native.Galleries {
	public partial class PrintPreviewPageMarginsGalleryDropDown {
		public static string GetMarginsDescription(MarginsF margins, bool isMetric) {
			return string.Format("Top: {0} Bottom: {1} Left: {2} Right: {3}",
				PageMargin.GetMarginSideDesc(margins.Top, isMetric, 100), PageMargin.GetMarginSideDesc(margins.Bottom, isMetric, 100),
				PageMargin.GetMarginSideDesc(margins.Left, isMetric, 100), PageMargin.GetMarginSideDesc(margins.Right, isMetric, 100));
		}
	}
}
