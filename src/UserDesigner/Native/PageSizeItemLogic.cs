/*
 * Drives the ribbon gallery of common paper sizes. FillItems adds one item per size in a fixed
 * list from Letter to A6, each tagged with its PaperKind, then appends a menu button that runs the
 * page setup command. Item descriptions give width and height in inch or metric units per the
 * isMetric flag. The flag is recomputed from the report unit on design panel activation, and all
 * descriptions are rebuilt only when it changes. Before each popup the item's value is refreshed
 * from the report, and Dispose detaches and releases the button.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.DocumentView;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
    class PageSizeItemLogic : GallerySubItemLogic {
        /// <summary>
        /// Starts false, so descriptions built before any activation use non-metric units.
        /// </summary>
        bool isMetric;
        protected override int RowCount { get { return 8; } }
        BarItem pageSetupBarItem;
        public PageSizeItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon)
            : base(commandBarItem, ribbon) {
        }
        /// <summary>
        /// Looks up the page size for the kind, formats width and height the same way, then fills
        /// them into the localized paper size template in width, height order.
        /// </summary>
        public string GetPaperSizeDescription(PaperKind paperKind) {
            Size size = PageSizeInfo.GetPageSize(paperKind);
            string width = PageMargin.GetMarginSideDesc(size.Width, isMetric, 100);
            string height = PageMargin.GetMarginSideDesc(size.Height, isMetric, 100);
            return string.Format(PreviewLocalizer.GetString(PreviewStringId.PaperSizeDescription), width, height);
        }
        /// <summary>
        /// The enum name serves as caption and as image suffix, so A4 gets caption A4 and image
        /// PaperKind_A4; Tag keeps the PaperKind for later description rebuilds.
        /// </summary>
        GalleryItem CreatePaperKindItem(PaperKind kind) {
            GalleryItem visualItem = new GalleryItem();
            visualItem.Caption = kind.ToString();
            visualItem.Description = GetPaperSizeDescription(kind);
            visualItem.ImageOptions.SvgImage = PreviewItemHelper.GetSvgImage("PaperKind_" + kind.ToString());
            visualItem.Tag = kind;
            return visualItem;
        }
        protected override void OnDesignPanelActivated(object sender, System.EventArgs e) {
            base.OnDesignPanelActivated(sender, e);
            // Any report unit other than tenths of a millimeter counts as non-metric.
            bool isMetricTemp = DesignPanel.Report.ReportUnit == ReportUnit.TenthsOfAMillimeter;
            if (isMetric != isMetricTemp) {
                isMetric = isMetricTemp;
                RefreshItemsDescriptions();
            }
        }
        void RefreshItemsDescriptions() {
            // Only gallery items in the first group are visited, so the Tag cast meets only
            // PaperKind values.
            foreach (GalleryItem item in Gallery.Groups[0].Items) {
                item.Description = GetPaperSizeDescription((PaperKind)item.Tag);
            }
        }
        protected override void FillItems() {
            // Items are added in this array's order.
            PaperKind[] paperKindArray = new PaperKind[] { PaperKind.Letter, PaperKind.Tabloid, PaperKind.Legal, PaperKind.Executive, PaperKind.A3, PaperKind.A4, PaperKind.A5, PaperKind.A6 };
            foreach(PaperKind kind in paperKindArray)
                AddGallerySubItem(CreatePaperKindItem(kind));
            AddMorePaperSizesItem();
        }
        void AddMorePaperSizesItem() {
            pageSetupBarItem = new BarButtonItem();
            if (pageSetupBarItem != null) {
                pageSetupBarItem.PaintStyle = BarItemPaintStyle.Caption;
                pageSetupBarItem.Caption = ReportLocalizer.GetString(ReportStringId.UD_RibbonMenuItemMorePaperSizes);
                pageSetupBarItem.ItemClick += PageSetupBarItem_ItemClick;
                GalleryDropDown.ItemLinks.Add(pageSetupBarItem);
            }
        }
        /// <summary>
        /// Does nothing when no design panel is attached.
        /// </summary>
        void PageSetupBarItem_ItemClick(object sender, ItemClickEventArgs e) {
            if(DesignPanel != null)
                DesignPanel.ExecCommand(ReportCommand.PageSetup);
        }
        /// <summary>
        /// Runs on every opening and does not call the base handler, so the value is taken from the
        /// report each time rather than only on activation.
        /// </summary>
        protected override void OnBeforePopup(object sender, EventArgs e) {
            UpdateBarItemValueFromReport();
        }
        /// <summary>
        /// Returns the same enum type stored in each item's Tag.
        /// </summary>
        protected override object GetReportValue(XtraReport report) {
            return report.PaperKind;
        }
        /// <summary>
        /// Clearing the field makes a repeated call skip the button.
        /// </summary>
        public override void Dispose() {
            if (pageSetupBarItem != null) {
                pageSetupBarItem.ItemClick -= PageSetupBarItem_ItemClick;
                pageSetupBarItem.Dispose();
                pageSetupBarItem = null;
            }
            base.Dispose();
        }
    }
}
