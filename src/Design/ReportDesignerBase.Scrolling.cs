/*
 * The root designer seen as the report's designer: the page and its margins in the view's scaled
 * pixels, the grid at the current zoom, the designer's printing system and its context menu.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase : IReportDesigner {
		PrintingSystem printingSystem;
		float ToScaledPixels(float value) {
			return ZoomService.GetInstance(fDesignerHost).ToScaledPixels(value, Report.Dpi);
		}
		public XtraReport RootReport { get { return Report; } }
		public int PageWidth { get { return (int)ToScaledPixels(Report.PageWidth); } }
		public float LeftMarginF { get { return ToScaledPixels(Report.Margins.Left); } }
		public int LeftMargin { get { return (int)LeftMarginF; } }
		public float TopMarginF { get { return ToScaledPixels(Report.Margins.Top); } }
		public float RightMarginF { get { return ToScaledPixels(Report.Margins.Right); } }
		public int RightMargin { get { return (int)RightMarginF; } }
		public float BottomMarginF { get { return ToScaledPixels(Report.Margins.Bottom); } }
		public PrintingSystem PrintingSystem { get { return printingSystem ?? (printingSystem = new PrintingSystem()); } }
		public SizeF ScaledGridSize { get { return new SizeF(ToScaledPixels(Report.GridSizeF.Width), ToScaledPixels(Report.GridSizeF.Height)); } }
		public void OnContextMenu(int x, int y) {
			IMenuCommandService menuCommandService = fDesignerHost.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
			menuCommandService?.ShowContextMenu(MenuCommands.SelectionMenu, x, y);
		}
	}
}
