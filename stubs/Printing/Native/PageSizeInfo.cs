/*
 * Stand-in for the printing library's table of paper sizes, in hundredths of an inch.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class PageSizeInfo {
		static readonly Dictionary<PaperKind, Size> sizes = new Dictionary<PaperKind, Size>() {
			{ PaperKind.Letter, new Size(850, 1100) },
			{ PaperKind.Tabloid, new Size(1100, 1700) },
			{ PaperKind.Legal, new Size(850, 1400) },
			{ PaperKind.Executive, new Size(725, 1050) },
			{ PaperKind.A3, new Size(1169, 1654) },
			{ PaperKind.A4, new Size(827, 1169) },
			{ PaperKind.A5, new Size(583, 827) },
			{ PaperKind.A6, new Size(413, 583) }
		};
		/// <summary>
		/// This stub lists only eight paper kinds, so any other kind gives Size.Empty, while the
		/// printing library's own table covers many more.
		/// </summary>
		public static Size GetPageSize(PaperKind paperKind) {
			Size size;
			return sizes.TryGetValue(paperKind, out size) ? size : Size.Empty;
		}
		public static List<PaperSize> CreatePaperSizeCollection(bool includeCustom) {
			List<PaperSize> list = new List<PaperSize>();
			foreach(KeyValuePair<PaperKind, Size> pair in sizes)
				list.Add(new PaperSize(pair.Key.ToString(), pair.Value.Width, pair.Value.Height) { RawKind = (int)pair.Key });
			if(includeCustom)
				list.Add(new PaperSize(PaperKind.Custom.ToString(), 0, 0) { RawKind = (int)PaperKind.Custom });
			return list;
		}
	}
}
