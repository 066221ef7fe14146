/*
 * Creates and owns the logic object for each command-driven item in a ribbon's bar manager, and
 * keeps every logic attached to the controller's current design panel. The constructor scans the
 * manager's items, picks a logic class by each item's type and command, and attaches all logics to
 * the current panel. Later DesignPanelChanged events attach them again. Init and ClearEditors are
 * passed on to every logic, and Dispose detaches from the controller and disposes all logics.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public class DesignComplexItemsLogic : IDisposable {
        XRDesignRibbonController controller;
        XRDesignItemsLogicBase itemsLogic;
        List<CommandBarItemLogicBase> logics;
        public DesignComplexItemsLogic(XRDesignRibbonController controller, XRDesignItemsLogicBase itemsLogic) {
            this.controller = controller;
            this.itemsLogic = itemsLogic;
            InitItems(controller.RibbonControl.Manager);
            controller.DesignPanelChanged += Controller_DesignPanelChanged;
        }
        void InitItems(BarManager manager) {
            logics = new List<CommandBarItemLogicBase>();
            // Items of other types, and CommandBarItems whose command isn't a gallery sub-item
            // command, get no logic.
            foreach (BarItem item in manager.Items) {
                CommandGalleryBarItem galleryItem = item as CommandGalleryBarItem;
                if (galleryItem != null)
                    logics.Add(CreateGalleryItemLogic(galleryItem));
                CommandBarEditItem barEditItem = item as CommandBarEditItem;
                if (barEditItem != null)
                    logics.Add(CreateBarEditItemLogic(barEditItem));
                CommandBarItem barItem = item as CommandBarItem;
                // Every command accepted by IsGallerySubItemCommands must have a case in
                // CreateGallerySubItemLogic, or the constructor throws.
                if(barItem != null && XRDesignItemsLogicBase.IsGallerySubItemCommands(barItem.Command))
                    logics.Add(CreateGallerySubItemLogic(barItem, controller.RibbonControl));
            }
            // Attaches the logics to the panel current at construction, since DesignPanelChanged
            // only reports later changes.
            UpdateLogicsDesignPanel();
        }
        GalleryItemLogic CreateGalleryItemLogic(CommandGalleryBarItem galleryItem) {
            // Each gallery item in the manager needs a case here. An unmapped command throws and
            // aborts the whole constructor.
            switch(galleryItem.Command) {
                case ReportCommand.BarCodeSymbology:
                    return new BarCodeSymbologyItemLogic(galleryItem);
                case ReportCommand.StyleName:
                    return new StyleNameGalleryItemLogic(galleryItem);
                case ReportCommand.ChartAppearanceName:
                    return new ChartAppearanceNameItemLogic(galleryItem);
                case ReportCommand.ShapeType:
                    return new ShapeTypeItemLogic(galleryItem);
                case ReportCommand.SparklineView:
                    return new SparklineViewItemLogic(galleryItem);
                case ReportCommand.GaugeViewTypeStyle:
                    return new GaugeViewTypeStyleItemLogic(galleryItem);
                default:
                    throw new Exception("Missing Gallery logic for " + galleryItem.Command.ToString());
            }
        }
        /// <summary>
        /// Adding a CommandBarEditItem with a new command requires a new case here, for the same
        /// reason.
        /// </summary>
        EditItemLogic CreateBarEditItemLogic(CommandBarEditItem barEditItem) {
            switch(barEditItem.Command) {
                case ReportCommand.CharacterCombCellWidth:
                    return new CcCellWidthItemLogic(barEditItem);
                case ReportCommand.CharacterCombCellHeight:
                    return new CcCellHeightItemLogic(barEditItem);
                case ReportCommand.CharacterCombCellHorizontalSpacing:
                    return new CcCellHorzSpacingItemLogic(barEditItem);
                case ReportCommand.CharacterCombCellVerticalSpacing:
                    return new CcCellVertSpacingItemLogic(barEditItem);
                case ReportCommand.BorderDashStyle:
                    return new BorderDashStyleItemLogic(barEditItem);
                case ReportCommand.Language:
                    return new LocalizationLanguageItemLogic(barEditItem);
                case ReportCommand.ScriptsSelectControl:
                    return new ScriptsSelectControlItemLogic(barEditItem);
                case ReportCommand.ScriptsSelectEvent:
                    return new ScriptsSelectEventItemLogic(barEditItem);
                case ReportCommand.FontName:
                case ReportCommand.FontSize:
                    return new FontItemLogic(barEditItem);
                case ReportCommand.ForeColor:
                case ReportCommand.BackColor:
                    return new ColorItemLogic(barEditItem);
                default:
                    throw new Exception("Missing Edit logic for " + barEditItem.Command.ToString());
            }
        }
        /// <summary>
        /// Unlike the other two factories, sub-item logics also receive the ribbon control.
        /// </summary>
        GallerySubItemLogic CreateGallerySubItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon) {
            switch(commandBarItem.Command) {
                case ReportCommand.BorderWidth:
                    return new BorderWidthItemLogic(commandBarItem, ribbon);
                case ReportCommand.PageSize:
                    return new PageSizeItemLogic(commandBarItem, ribbon);
                case ReportCommand.PageOrientation:
                    return new PageOrientationItemLogic(commandBarItem, ribbon);
                case ReportCommand.PageMargins:
                    return new PageMarginsItemLogic(commandBarItem, ribbon);
                case ReportCommand.ChartAddSeriesViewBar:
                    return new BarSeriesViewItemLogic(commandBarItem, ribbon);
                case ReportCommand.ChartAddSeriesViewArea:
                    return new AreaSeriesViewItemLogic(commandBarItem, ribbon);
                case ReportCommand.ChartAddSeriesViewLine:
                    return new LineSeriesViewItemLogic(commandBarItem, ribbon);
                case ReportCommand.ChartAddSeriesViewRange:
                    return new RangeSeriesViewItemLogic(commandBarItem, ribbon);
                case ReportCommand.ChartAddSeriesViewPieAndDoughnut:
                    return new PieDoughnutSeriesViewItemLogic(commandBarItem, ribbon);
                case ReportCommand.ChartAddSeriesViewRadarAndPolar:
                    return new RadarPolarSeriesViewItemLogic(commandBarItem, ribbon);
                case ReportCommand.ChartAddSeriesViewOther:
                    return new OtherSeriesViewItemLogic(commandBarItem, ribbon);
                case ReportCommand.ChartPaletteName:
                    return new ChartPalleteNameItemLogic(commandBarItem, ribbon);
                case ReportCommand.PivotGridAddField:
                    return new PivotGridFieldItemLogic(commandBarItem, ribbon);
                default:
                    throw new Exception("Missing SubItem logic for " + commandBarItem.Command.ToString());
            }
        }
        void Controller_DesignPanelChanged(object sender, EventArgs e) {
            UpdateLogicsDesignPanel();
        }
        /// <summary>
        /// controller.XRDesignPanel may be null, in which case each logic only detaches from its
        /// old panel.
        /// </summary>
        void UpdateLogicsDesignPanel() {
            foreach(CommandBarItemLogicBase logic in logics) {
                logic.UpdateDesignPanel(controller.XRDesignPanel);
            }
        }
        /// <summary>
        /// Kept separate from the constructor; each logic sets up its own item here, for example
        /// the language logic fills its lookup.
        /// </summary>
        public void Init() {
            foreach(CommandBarItemLogicBase logic in logics) {
                logic.Init();
            }
        }
        /// <summary>
        /// ClearEditor does nothing in the base class, so only logics that override it react.
        /// </summary>
        public void ClearEditors() {
            foreach(CommandBarItemLogicBase logic in logics) {
                logic.ClearEditor();
            }
        }
        public void Dispose() {
            // Detaching first means a later panel change can't reach logics that are being
            // disposed.
            controller.DesignPanelChanged -= Controller_DesignPanelChanged;
            if(logics != null) {
                foreach(CommandBarItemLogicBase logic in logics) {
                    logic.Dispose();
                }
                // Setting the list to null makes a repeated Dispose skip the loop; Init or
                // ClearEditors afterwards would fail.
                logics = null;
            }
        }
    }
}
