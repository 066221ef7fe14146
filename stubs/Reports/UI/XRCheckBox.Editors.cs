/*
 * Stand-in for the reporting engine's check box: the style of its glyph, picked in the designer by
 * the project's glyph style editor.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	public partial class XRCheckBox {
		[Editor("DevExpress.XtraReports.Design.GlyphStyleEditor, Designer", typeof(UITypeEditor))]
		public GlyphStyle GlyphStyle { get; set; } = GlyphStyle.StandardBox1;
	}
}
