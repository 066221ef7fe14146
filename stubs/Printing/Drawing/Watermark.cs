/*
 * Stand-in for the printing library's watermark: a text printed across the pages, in front of or
 * behind the content.
 */
using System.ComponentModel;

namespace DevExpress.XtraPrinting.Drawing {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class Watermark {
		public string Text { get; set; } = string.Empty;
		public bool ShowBehind { get; set; } = true;
		public void CopyFrom(Watermark watermark) {
			Text = watermark.Text;
			ShowBehind = watermark.ShowBehind;
		}
		public override bool Equals(object obj) {
			Watermark watermark = obj as Watermark;
			return watermark != null && watermark.Text == Text && watermark.ShowBehind == ShowBehind;
		}
		public override int GetHashCode() {
			return (Text ?? string.Empty).GetHashCode() ^ ShowBehind.GetHashCode();
		}
	}
}
