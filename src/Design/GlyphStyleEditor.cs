/*
 * Offers check-box glyph styles as a resizable drop-down list in which each entry carries a
 * preview of the style drawn unchecked, checked and indeterminate. The editor keeps one picker and
 * creates a new one only when none exists or the old one was disposed. It passes the host's look
 * and feel to the picker, runs it through the editor service and reads back the chosen style. The
 * picker builds its image collection lazily on first Start and disposes it with itself.
 */
using DevExpress.LookAndFeel.DesignService;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	public class GlyphStyleEditor : UITypeEditor {
		GlyphStylePicker glyphStylePicker;

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			// A drop-down is offered only when the property's converter reports standard values;
			// otherwise the base edit style applies.
			if(context != null && context.PropertyDescriptor != null && context.PropertyDescriptor.Converter != null && context.PropertyDescriptor.Converter.GetStandardValuesSupported(context))
				return UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}
		public override bool IsDropDownResizable { get { return true; } }
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(provider == null) {
				return value;
			}
			IWindowsFormsEditorService svc = provider.GetService<IWindowsFormsEditorService>();
			// Reusing the picker means its preview images are drawn once per picker rather than on
			// every edit.
			if(glyphStylePicker == null || glyphStylePicker.IsDisposed)
				glyphStylePicker = new GlyphStylePicker();
			try {
				ILookAndFeelService look = provider.GetService(typeof(ILookAndFeelService)) as ILookAndFeelService;
				if(look != null)
					glyphStylePicker.LookAndFeel.ParentLookAndFeel = look.LookAndFeel;
				// The chosen style is read right after Start returns; an exception from either
				// step leaves the incoming value as the result.
				glyphStylePicker.Start(svc, (GlyphStyle)value);
				value = glyphStylePicker.GlyphStyle;
			} catch {
			}
			return value;
		}
		class GlyphStylePicker : ValuePicker {
			ImageCollection imageCollection;
			ImageCollection ImageCollection {
				get {
					return imageCollection ?? (imageCollection = CreateImageCollection());
				}
			}
			public GlyphStyle GlyphStyle {
				get {
					// A null edit value maps to StandardBox1, so the cast below never sees null.
					if(EditValue == null) return GlyphStyle.StandardBox1;
					return (GlyphStyle)EditValue;
				}
			}
			protected override void Dispose(bool disposing) {
				if(disposing && imageCollection != null) {
					imageCollection.Dispose();
					imageCollection = null;
				}
				base.Dispose(disposing);
			}
			public void Start(IWindowsFormsEditorService editServ, GlyphStyle glyphStyle) {
				ImageList = ImageCollection;
				// The height is set to eight item rows, whatever the number of styles.
				ClientSize = new Size(ClientSize.Width, ViewInfo.ItemHeight * 8);
				Start(editServ, glyphStyle, EnumExtensions.GetValues(typeof(GlyphStyle)));
			}
			protected override string GetItemTextCore(int index) {
				// Indexes outside the item range yield empty text rather than throwing.
				if(index < 0 || index > this.ItemCount - 1)
					return string.Empty;
				return DisplayTypeNameHelper.GetDisplayTypeName((GlyphStyle)Items[index].Value);
			}
			ImageCollection CreateImageCollection() {
				int size = ScaleUtils.ScaleValue(14, false);
				int blank = ScaleUtils.ScaleValue(1, false);
				// With size 14 and blank 1 each image is 14*3+1*6 = 48 by 14+2 = 16 pixels. It
				// holds three 14-pixel cells at x = 1, 17 and 33, which leaves a one-pixel border
				// on each side of every cell.
				ImageCollection imageCollection = new ImageCollection() { ImageSize = new Size(size * 3 + blank * 6, size + blank * 2) };
				// One printing system supplies the brick painter that draws every style's
				// previews.
				using(PrintingSystemBase ps = new PrintingSystemBase()) {
					foreach(GlyphStyle glyphStyle in EnumExtensions.GetValues(typeof(GlyphStyle))) {
						Bitmap image = new Bitmap(imageCollection.ImageSize.Width, imageCollection.ImageSize.Height);
						using(ImageGraphics gr = new ImageGraphics(image, ps)) {
							gr.PageUnit = GraphicsUnit.Pixel;
							ps.BrickPainter.DrawGlyph(glyphStyle, CheckBoxState.Unchecked, null, gr, new Rectangle(blank, blank, size, size));
							ps.BrickPainter.DrawGlyph(glyphStyle, CheckBoxState.Checked, null, gr, new Rectangle(blank * 3 + size, blank, size, size));
							ps.BrickPainter.DrawGlyph(glyphStyle, CheckBoxState.Indeterminate, null, gr, new Rectangle(blank * 5 + size * 2, blank, size, size));
						}
						// Each image is keyed by the enum member's name.
						imageCollection.AddImage(image, glyphStyle.ToString());
					}
				}
				return imageCollection;
			}
		}
	}
}
