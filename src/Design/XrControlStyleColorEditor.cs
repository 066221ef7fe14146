/*
 * Color editor for style properties that passes editing and swatch painting to the standard
 * ColorEditor. The exception is a property not set on the style, which is painted as Color.Empty
 * rather than its current value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public class XrControlStyleColorEditor : UITypeEditor {
		UITypeEditor colorEditor;

		public XrControlStyleColorEditor() {
			this.colorEditor = new System.Drawing.Design.ColorEditor();
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			return colorEditor.EditValue(context, provider, value);
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return colorEditor.GetEditStyle(context);
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
			return colorEditor.GetPaintValueSupported(context);
		}

		public override void PaintValue(PaintValueEventArgs e) {
			// The descriptor's name is parsed as a StyleProperty member name, which is what
			// PropertyIsSet then checks.
			var styleProperty = (StyleProperty)new EnumConverter(typeof(StyleProperty)).ConvertFromInvariantString(e.Context.PropertyDescriptor.Name);
			if(!e.Context.PropertyIsSet(styleProperty)) {
				this.colorEditor.PaintValue(new PaintValueEventArgs(e.Context, Color.Empty, e.Graphics, e.Bounds));
				return;
			}

			this.colorEditor.PaintValue(e);
		}
	}
}
