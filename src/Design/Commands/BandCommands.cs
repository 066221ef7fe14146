/*
 * Defines the band command set. Fourteen insert commands each carry the BandKind they create, and
 * plain commands follow for binding a field to a control and for expanding or collapsing bands.
 * BandCommandID adds the kind to a CommandID, and GetBandKind lets one handler read it back from
 * whatever CommandID it receives, so each insert command needs no separate mapping.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands
{
    public static class BandCommands
    {
        /// <summary>
        /// Numbers come from ++i in declaration order: InsertTopMarginBand is 1,
        /// InsertVerticalTotalBand is 14, BindFieldToXRLabel is 15 and CollapseAllButSelected is
        /// 24. Moving or inserting a line shifts every later ID.
        /// </summary>
        static int i = 0;
        static readonly Guid bandCommandSet = new Guid("{BB714C9C-51CC-4e0d-A584-542DD0177E71}");
        public static readonly CommandID InsertTopMarginBand = new BandCommandID(bandCommandSet, ++i, BandKind.TopMargin);
        public static readonly CommandID InsertBottomMarginBand = new BandCommandID(bandCommandSet, ++i, BandKind.BottomMargin);
        public static readonly CommandID InsertReportHeaderBand = new BandCommandID(bandCommandSet, ++i, BandKind.ReportHeader);
        public static readonly CommandID InsertReportFooterBand = new BandCommandID(bandCommandSet, ++i, BandKind.ReportFooter);
        public static readonly CommandID InsertPageHeaderBand = new BandCommandID(bandCommandSet, ++i, BandKind.PageHeader);
        public static readonly CommandID InsertPageFooterBand = new BandCommandID(bandCommandSet, ++i, BandKind.PageFooter);
        public static readonly CommandID InsertGroupHeaderBand = new BandCommandID(bandCommandSet, ++i, BandKind.GroupHeader);
        public static readonly CommandID InsertGroupFooterBand = new BandCommandID(bandCommandSet, ++i, BandKind.GroupFooter);
        public static readonly CommandID InsertDetailBand = new BandCommandID(bandCommandSet, ++i, BandKind.Detail);
        public static readonly CommandID InsertDetailReportBand = new BandCommandID(bandCommandSet, ++i, BandKind.DetailReport);
        public static readonly CommandID InsertSubBand = new BandCommandID(bandCommandSet, ++i, BandKind.SubBand);
        public static readonly CommandID InsertVerticalDetailBand = new BandCommandID(bandCommandSet, ++i, BandKind.VerticalDetail);
        public static readonly CommandID InsertVerticalHeaderBand = new BandCommandID(bandCommandSet, ++i, BandKind.VerticalHeader);
        public static readonly CommandID InsertVerticalTotalBand = new BandCommandID(bandCommandSet, ++i, BandKind.VerticalTotal);
        /// <summary>
        /// From here on the fields are plain CommandID objects, so GetBandKind returns
        /// BandKind.None for them.
        /// </summary>
        public static readonly CommandID BindFieldToXRLabel = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID BindFieldToXRPictureBox = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID BindFieldToXRRichText = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID BindFieldToXRCheckBox = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID BindFieldToXRBarCode = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID BindFieldToXRZipCode = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID BindFieldsToXRTable = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID ExpandAll = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID CollapseAll = new CommandID(bandCommandSet, ++i);
        public static readonly CommandID CollapseAllButSelected = new CommandID(bandCommandSet, ++i);
    }

    /// <summary>
    /// Carries a BandKind alongside the Guid and number. The kind is fixed at construction and is
    /// read-only afterwards.
    /// </summary>
    public class BandCommandID : CommandID
    {
        /// <summary>
        /// Returns the band kind for a BandCommandID, and BandKind.None for any other CommandID or
        /// for null, because the as cast yields null in both cases. CommandID equality compares
        /// only the Guid and the number, so a plain CommandID equal to InsertDetailBand still
        /// yields None here. Pass the instance from BandCommands to get Detail.
        /// </summary>
        public static BandKind GetBandKind(CommandID cmdID)
        {
            BandCommandID myCmdID = cmdID as BandCommandID;
            return myCmdID != null ? myCmdID.BandKind : BandKind.None;
        }

        BandKind bandKind;
        public BandKind BandKind { get { return bandKind; } }

        public BandCommandID(Guid menuGroup, int commandID, BandKind bandKind)
            : base(menuGroup, commandID)
        {
            this.bandKind = bandKind;
        }
    }
}
