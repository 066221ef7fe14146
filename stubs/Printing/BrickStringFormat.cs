/*
 * Stand-in for the printing layer's string format of a brick's text: the alignment of the text in
 * its rectangle and whether it wraps.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public partial class BrickStringFormat : IDisposable {
		BrickStringFormat(StringFormat value) {
			Value = value;
		}
		public StringFormat Value { get; }
		public static BrickStringFormat Create(TextAlignment alignment, bool wordWrap) {
			string name = alignment.ToString();
			StringFormat format = new StringFormat();
			if(!wordWrap)
				format.FormatFlags |= StringFormatFlags.NoWrap;
			format.LineAlignment = name.StartsWith("Top") ? StringAlignment.Near : name.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
			format.Alignment = name.EndsWith("Left") ? StringAlignment.Near : name.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
			return new BrickStringFormat(format);
		}
		public void Dispose() {
			Value.Dispose();
		}
	}
}
