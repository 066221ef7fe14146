/*
 * Stand-in for the printing library's paddings of a control: left, right, top and bottom at a
 * resolution (dots per inch); Undefined stands for paddings not set, and converts from its name.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraPrinting {
	[TypeConverter(typeof(PaddingInfo.PaddingInfoConverter))]
	public partial struct PaddingInfo : IEquatable<PaddingInfo> {
		public static readonly PaddingInfo Undefined = new PaddingInfo(-1, -1, -1, -1, 0);
		public PaddingInfo(int left, int right, int top, int bottom) : this(left, right, top, bottom, 100) {
		}
		public PaddingInfo(int left, int right, int top, int bottom, float dpi) {
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
			Dpi = dpi;
		}
		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
		public float Dpi { get; set; }
		public bool Equals(PaddingInfo other) {
			return Left == other.Left && Right == other.Right && Top == other.Top && Bottom == other.Bottom && Dpi == other.Dpi;
		}
		public override bool Equals(object obj) {
			return obj is PaddingInfo other && Equals(other);
		}
		public override int GetHashCode() {
			return Left ^ (Right << 8) ^ (Top << 16) ^ (Bottom << 24);
		}
		public static bool operator ==(PaddingInfo a, PaddingInfo b) {
			return a.Equals(b);
		}
		public static bool operator !=(PaddingInfo a, PaddingInfo b) {
			return !a.Equals(b);
		}
		public override string ToString() {
			return Equals(Undefined) ? "Undefined" : string.Format("{0}, {1}, {2}, {3}", Left, Right, Top, Bottom);
		}
		public partial class PaddingInfoConverter : TypeConverter {
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
				return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
			}
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
				if(value is string text) {
					if(text.Trim() == "Undefined")
						return Undefined;
					int[] parts = Array.ConvertAll(text.Split(','), p => int.Parse(p.Trim(), CultureInfo.InvariantCulture));
					return new PaddingInfo(parts[0], parts[1], parts[2], parts[3]);
				}
				return base.ConvertFrom(context, culture, value);
			}
		}
	}
}
