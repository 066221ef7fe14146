/*
 * Builds the designer's band menu items: one item per band insert command, each named after the
 * kind of band it inserts.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
using ReportStringId = DevExpress.XtraReports.Localization.ReportStringId;

namespace DevExpress.XtraReports.Design {
	public static class SelectionMenu {
		/// <summary>
		/// Commands run in a fixed order from the top margin band to the bottom margin band, and
		/// the items are added in that order.
		/// </summary>
		static readonly CommandID[] insertBandCommands = {
			BandCommands.InsertTopMarginBand, BandCommands.InsertReportHeaderBand, BandCommands.InsertPageHeaderBand,
			BandCommands.InsertGroupHeaderBand, BandCommands.InsertDetailBand, BandCommands.InsertDetailReportBand, BandCommands.InsertSubBand,
			BandCommands.InsertVerticalHeaderBand, BandCommands.InsertVerticalDetailBand, BandCommands.InsertVerticalTotalBand,
			BandCommands.InsertGroupFooterBand, BandCommands.InsertReportFooterBand, BandCommands.InsertPageFooterBand, BandCommands.InsertBottomMarginBand
		};
		public static void FillBandsMenuItems(MenuItemDescriptionCollection items, IDesignerHost designerHost, ReportStringId reorderBandLabel, ReportStringId showBandLabel, ReportStringId hideBandLabel, ReportStringId bandsDesignerLabel) {
			foreach(CommandID command in insertBandCommands)
				items.Add(new MenuItemDescription(BandCommandID.GetBandKind(command).ToString(), null, command));
		}
	}
}
