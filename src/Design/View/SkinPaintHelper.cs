/*
 * Chooses and draws themed skin elements for report bands. Header and button elements are picked
 * by nesting level, cycling through three styles, and a separate element is used for the selected
 * band. Named elements are looked up in a provider's reports skin and drawn with the shared skin
 * element painter, optionally with a chosen image index.
 */
namespace DevExpress.XtraReports.Design.View {
	using System.Drawing;
	using System.ComponentModel.Design;
	using DevExpress.Skins;
	using DevExpress.Utils.Drawing;
	public static class SkinPaintHelper {
		#region Internal vars
		/// <summary>
		/// Both arrays are indexed by level % 3, so their order decides which style each nesting
		/// level gets.
		/// </summary>
		static string[] buttonStrings = new string[] { ReportsSkins.SkinBandButtonLevel0, ReportsSkins.SkinBandButtonLevel1, ReportsSkins.SkinBandButtonLevel2 };
		static string[] captionStrings = new string[] { ReportsSkins.SkinBandHeaderLevel0, ReportsSkins.SkinBandHeaderLevel1, ReportsSkins.SkinBandHeaderLevel2 };
		#endregion

		/// <summary>
		/// Reads a named boolean from the skin's properties.
		/// </summary>
		public static bool RequireHorzOffset(Skin skin) {
			return skin.Properties.GetBoolean("RequireHorzOffset");
		}

		public static bool RequireVertOffset(Skin skin) {
			return skin.Properties.GetBoolean("RequireVertOffset");
		}

		/// <summary>
		/// Selection overrides level; otherwise level 4 picks index 1. Level must not be negative,
		/// because the C# remainder keeps the sign and would give a negative index.
		/// </summary>
		public static SkinElement GetBandCaptionSkinElement(Skin skin, int level, bool selected) {
			string elementName = string.Empty;
			if(selected) 
				elementName = ReportsSkins.SkinBandHeaderSelected;
			else
				elementName = captionStrings[level % 3];
			return skin[elementName];			
		}

		public static SkinElement GetBandButtonSkinElement(Skin skin, int level, bool selected) {
			string elementName = string.Empty;
			if(selected) 
				elementName = ReportsSkins.SkinBandButtonSelected;
			else
				elementName = buttonStrings[level % 3];
			return skin[elementName];
		}

		/// <summary>
		/// Moves the rectangle by dx and dy and keeps its size.
		/// </summary>
		public static Rectangle OffsetRectangle(Rectangle rect, int dx, int dy) {
			return new Rectangle(new Point(rect.X + dx, rect.Y + dy), rect.Size);
		}

		public static SkinElement GetSkinElement(ISkinProvider provider, string elementName) {
			Skin skin = ReportsSkins.GetSkin(provider);
			return skin[elementName];
		}

		public static SkinElementInfo GetSkinElementInfo(ISkinProvider skinProvider, string elementName, Rectangle bounds) {
			return new SkinElementInfo(GetSkinElement(skinProvider, elementName), bounds);
		}

		public static void DrawSkinElement(ISkinProvider lookAndFeel,
			GraphicsCache cache,
			string elementName,
			Rectangle bounds) {
			ObjectPainter.DrawObject(cache, SkinElementPainter.Default, GetSkinElementInfo(lookAndFeel, elementName, bounds));
		}
		/// <summary>
		/// Works like the overload above, but sets ImageIndex on the element info before drawing,
		/// which selects one image of the element.
		/// </summary>
		public static void DrawSkinElement(ISkinProvider lookAndFeel,
			GraphicsCache cache,
			string elementName,
			Rectangle bounds,
			int imageIndex) {
			SkinElementInfo info = GetSkinElementInfo(lookAndFeel, elementName, bounds);
			info.ImageIndex = imageIndex;
			ObjectPainter.DrawObject(cache, SkinElementPainter.Default, info);
		}
	}
}
