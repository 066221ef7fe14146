/*
 * Stand-in for the rich edit API's character properties of a range: the font and color to give
 * it, and the flags of the properties to reset, applied when the update ends.
 */
using System.Drawing;

namespace DevExpress.XtraRichEdit.API.Native {
	public partial class CharacterProperties {
		internal CharacterProperties(DocumentRange range) {
			Range = range;
		}
		internal DocumentRange Range { get; private set; }
		internal Font Font { get; private set; }
		public Color? ForeColor { get; set; }
		internal CharacterPropertiesMask ResetMask { get; private set; }
		public void SetFont(Font font) {
			Font = font;
		}
		public void Reset(CharacterPropertiesMask mask) {
			ResetMask |= mask;
		}
	}
}
