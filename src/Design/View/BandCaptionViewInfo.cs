/*
 * What a band's caption shows and where: its bounds, the expand button and the text, whether the
 * band is selected, locked or expanded, and the borders drawn around it.
 */
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Design.View {
	public class BandCaptionViewInfo {
		public static readonly Font Font = new Font(FontFamily.GenericSansSerif, 8.25f);
		public static readonly StringFormat StringFormat = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
		public BandCaptionViewInfo(BandViewInfo viewInfo, string text, bool selected, bool locked) {
			Bounds = viewInfo.CaptionBounds;
			ButtonBounds = viewInfo.ButtonBounds;
			TextBounds = viewInfo.TextBounds;
			Expanded = viewInfo.Expanded;
			Text = text;
			Selected = selected;
			Locked = locked;
		}
		public RectangleF Bounds { get; }
		public RectangleF ButtonBounds { get; }
		public RectangleF TextBounds { get; }
		public string Text { get; }
		public bool Selected { get; }
		public bool Locked { get; }
		public bool Expanded { get; }
		public bool RightToLeft { get { return false; } }
		public int Level { get { return 0; } }
		public BorderSide Borders { get { return BorderSide.Left | BorderSide.Right; } }
		public bool HasTopBorder { get { return true; } }
		public bool HasBottomBorder { get { return true; } }
		public Image Image { get { return null; } }
		public RectangleF ImageBounds { get { return RectangleF.Empty; } }
	}
}
