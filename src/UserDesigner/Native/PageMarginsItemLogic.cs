/*
 * Drives the ribbon gallery of preset page margins. FillItems adds one gallery item per preset,
 * each carrying its Margins in Tag, then appends a menu button that runs the page setup command.
 * Each item's description shows the margin sizes in inch or metric units, chosen by the isMetric
 * flag. When a design panel is activated, the flag is recomputed from the report's unit, and every
 * description is rebuilt from the stored Margins only if the flag changed. Dispose detaches and
 * releases the button before the base cleanup.
 */
using DevExpress.DocumentView;
using System.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Preview.Native.Galleries;
using DevExpress.XtraPrinting.Localization;
using System.Drawing.Printing;
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.UserDesigner.Native {
    class PageMarginsItemLogic : GallerySubItemLogic {
        /// <summary>
        /// Starts false, so descriptions built before any activation use non-metric units.
        /// </summary>
        bool isMetric;
        /// <summary>
        /// Created in AddCustomMarginsItem and kept so Dispose can unhook and release it.
        /// </summary>
        BarItem pageSetupBarItem;
        protected override int RowCount { get { return 4; } }
        protected override Size ImageSize { get { return new Size(48, 48); } }
        /// <summary>
        /// Each entry pairs margins with a name and a string id; the margins are left, right, top,
        /// bottom in hundredths of an inch, so 100 is one inch and Moderate gives 0.75 inch sides.
        /// The name picks the image resource and the id gives the localized caption.
        /// </summary>
        readonly Tuple<Margins, string, PreviewStringId>[] pageMargins = new Tuple<Margins, string, PreviewStringId>[] {
            Tuple.Create(new Margins(100, 100, 100, 100), "Normal", PreviewStringId.Margins_Normal),
            Tuple.Create(new Margins(50, 50, 50, 50), "Narrow", PreviewStringId.Margins_Narrow),
            Tuple.Create(new Margins(75, 75, 100, 100), "Moderate", PreviewStringId.Margins_Moderate),
            Tuple.Create(new Margins(200, 200, 100, 100), "Wide", PreviewStringId.Margins_Wide),
        };
        public PageMarginsItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon)
            : base(commandBarItem, ribbon) {
        }
        string GetMarginsDescription(Margins margins) {
            return PrintPreviewPageMarginsGalleryDropDown.GetMarginsDescription(new MarginsF(margins), isMetric);
        }
        /// <summary>
        /// Tag keeps the Margins so RefreshItemsDescriptions can rebuild the text later; for the
        /// Normal entry the image name becomes PageMarginsNormal.
        /// </summary>
        GalleryItem CreateMarginItem(Tuple<Margins, string, PreviewStringId> pageMargin) {
            GalleryItem visualItem = new GalleryItem();
            visualItem.Caption = PreviewLocalizer.GetString(pageMargin.Item3);
            visualItem.Description = GetMarginsDescription(pageMargin.Item1);
            visualItem.ImageOptions.SvgImage = PreviewItemHelper.GetSvgImage("PageMargins" + pageMargin.Item2);
            visualItem.ImageOptions.SvgImageSize = ImageSize;
            visualItem.Tag = pageMargin.Item1;
            return visualItem;
        }
        protected override void OnDesignPanelActivated(object sender, EventArgs e) {
            base.OnDesignPanelActivated(sender, e);
            // Any report unit other than tenths of a millimeter counts as non-metric.
            bool isMetricTemp = DesignPanel.Report.ReportUnit == ReportUnit.TenthsOfAMillimeter;
            if (isMetric != isMetricTemp) {
                isMetric = isMetricTemp;
                RefreshItemsDescriptions();
            }
        }
        void RefreshItemsDescriptions() {
            // Every preset item is expected in the first group; the page setup button goes to the
            // drop-down's links, not the gallery, so the Tag cast only meets Margins.
            foreach (GalleryItem item in Gallery.Groups[0].Items) {
                item.Description = GetMarginsDescription((Margins)item.Tag);
            }
        }
        protected override void FillItems() {
            foreach (var pagerMargin in pageMargins)
                AddGallerySubItem(CreateMarginItem(pagerMargin));
            AddCustomMarginsItem();
        }
        void AddCustomMarginsItem() {
            pageSetupBarItem = new BarButtonItem();
            if (pageSetupBarItem != null) {
                pageSetupBarItem.PaintStyle = BarItemPaintStyle.Caption;
                pageSetupBarItem.Caption = ReportLocalizer.GetString(ReportStringId.UD_RibbonMenuItemCustomMargins);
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
