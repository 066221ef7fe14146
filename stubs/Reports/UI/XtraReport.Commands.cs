/*
 * Stand-in for the reporting engine's page settings of a report: the unit and its dots per inch,
 * the paper kind that sets the page size, the orientation that swaps width and height, and the
 * margins, all in report units; and how controls snap while they move.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		float pageHeight = 1100;
		PaperKind paperKind = PaperKind.Letter;
		bool landscape;
		public ReportUnit ReportUnit { get; set; }
		public SnappingMode SnappingMode { get; set; } = SnappingMode.SnapToGrid;
		[Browsable(false)]
		public float Dpi { get { return ReportUnit == ReportUnit.TenthsOfAMillimeter ? 254f : ReportUnit == ReportUnit.Pixels ? 96f : 100f; } }
		public float PageHeight { get { return pageHeight; } set { pageHeight = value; } }
		public Size PageSize {
			get { return new Size((int)PageWidth, (int)pageHeight); }
			set {
				PageWidth = value.Width;
				pageHeight = value.Height;
			}
		}
		public PaperKind PaperKind {
			get { return paperKind; }
			set {
				paperKind = value;
				if(value == PaperKind.Custom)
					return;
				Size size = GraphicsUnitConverter.Convert(PageSizeInfo.GetPageSize(value), 100f, Dpi);
				PageSize = landscape ? new Size(size.Height, size.Width) : size;
			}
		}
		public bool Landscape {
			get { return landscape; }
			set {
				if(landscape == value)
					return;
				landscape = value;
				PageSize = new Size(PageSize.Height, PageSize.Width);
			}
		}
		public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
	}
}
