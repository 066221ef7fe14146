/*
 * Provides the design-time behaviour of the cross-tab control. Initialize wraps the layout
 * options, installs a design-time modifier on the control, and subscribes to idle ticks and
 * component-removal events, and Dispose undoes all three. A newly dropped cross-tab gets generated
 * cells, sited under host-generated names, and up to four default area styles. Removing the
 * cross-tab outside of loading destroys those of its styles that no other report control still
 * uses. RevertToPivotGrid rebuilds a pivot grid from the stored layout and swaps it in within one
 * designer transaction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.Behaviours;
using DevExpress.XtraReports.Design.CrossTab;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.Design {
    [DesignerBehaviourAttribute(typeof(CrossTabDesignerBehaviour))]
    public class XRCrossTabDesigner : XRControlDesigner {
        IIdleService idleService;
        /// <summary>
        /// Created in Initialize and handed to the property grid in place of the component's own
        /// LayoutOptions value.
        /// </summary>
        CrossTab.LayoutOptionsWrapper layoutOptions;

        XRCrossTab CrossTab { get { return Component as XRCrossTab; } }
        public LayoutOptionsWrapper LayoutOptions { get { return layoutOptions; } }

        /// <summary>
        /// Internal pass-throughs to the protected raise methods, so other design-time types can
        /// report edits through this designer's changeService.
        /// </summary>
        internal void RaiseChanging(object component, string propertyName) {
            RaiseComponentChanging(changeService, component, propertyName);
        }
        internal void RaiseChanged(object component, string propertyName, object oldValue, object newValue) {
            RaiseComponentChanged(changeService, component, propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Swaps in a LayoutOptions descriptor that uses LayoutOptionsTypeConverter, which governs
        /// how the grid displays and edits the value.
        /// </summary>
        protected override void PreFilterProperties(IDictionary properties) {
            base.PreFilterProperties(properties);
            this.ReplaceProperty(properties, "LayoutOptions", new TypeConverterAttribute(typeof(LayoutOptionsTypeConverter)));
        }
        /// <summary>
        /// Builds the new descriptor from this designer's own property of the same name, so the
        /// grid reads and writes the designer's wrapper rather than the component. The attributes
        /// are merged by GetAttributes from the component's descriptor and the extra ones. Both
        /// properties must exist, or originalProp.ComponentType throws.
        /// </summary>
        void ReplaceProperty(IDictionary properties, string componentPropName, params Attribute[] attributes) {
            var oldInternalProp = properties[componentPropName] as PropertyDescriptor;
            var originalProp = TypeDescriptor.GetProperties((object)this)[componentPropName];
            var originalAttrbs = this.GetAttributes(oldInternalProp, attributes);
            properties[componentPropName] = TypeDescriptor.CreateProperty(originalProp.ComponentType, originalProp, originalAttrbs);
        }
        /// <summary>
        /// base.Initialize must run first, because Component, the host and the services used below
        /// are available only afterwards.
        /// </summary>
        public override void Initialize(IComponent component) {
            base.Initialize(component);
            this.layoutOptions = new CrossTab.LayoutOptionsWrapper(this.CrossTab);
            this.CrossTab.Modifier = new DesignCrossTabModifier(this.CrossTab, this.DesignerHost);
            idleService = this.GetService<IIdleService>();
            // Both subscriptions are removed in Dispose, so each Initialize must be paired with a
            // Dispose.
            idleService.Idle += HandleGrabTick;
            changeService.ComponentRemoving += this.ChangeService_ComponentRemoving;
        }
        /// <summary>
        /// Does nothing when no pivot grid layout was stored, or when the user answers No.
        /// </summary>
        public void RevertToPivotGrid() {
            if(string.IsNullOrEmpty(CrossTab.OriginalPivotGridLayout))
                return;

            var lookAndFeel = DesignLookAndFeelHelper.GetLookAndFeel(DesignerHost);
            var uiService = GetService<IUIService>();

            var result = XtraMessageBox.Show(lookAndFeel,
                uiService.GetDialogOwnerWindow(),
                ReportStringId.RevertPivotGridMessageText.GetString(),
                ReportStringId.RevertPivotGridMessageCaption.GetString(),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if(result == DialogResult.No) return;

            // The pivot grid is rebuilt before the transaction opens, so an exception here is not
            // caught below.
            var pivotGrid = DevExpress.XtraReports.UI.CrossTab.Native.Converter.CrossTabToPivotGridRestorer.Restore(this.CrossTab);
            // Adding the grid and its fields and destroying the cross-tab form one transaction, so
            // all of it succeeds or is cancelled together. Selection moves to the new grid only
            // after a successful commit.
            using(var transaction = DesignerHost.CreateTransaction("Restore original PivotGrid.")) {
                try {
                    Band.Controls.Add(pivotGrid);
                    DesignerHost.AddToContainer(pivotGrid, pivotGrid.Name, false);
                    foreach(XRPivotGridField field in pivotGrid.Fields) {
                        DesignerHost.AddToContainer(field, field.Name, false);
                    }
                    // Destroying the cross-tab also triggers ChangeService_ComponentRemoving,
                    // which removes the styles it leaves unused.
                    this.DesignerHost.DestroyComponent(this.CrossTab);

                    transaction.Commit();
                    selectionService.SetSelectedComponents(new[] { pivotGrid });
                } catch(Exception e) {
                    transaction.Cancel();
                    Tracer.TraceError("DXperience.Reporting", e);
                }
            }
        }
        void ChangeService_ComponentRemoving(object sender, ComponentEventArgs e) {
            // A missing host counts as loading through the "?? true", so nothing is cleaned up
            // while a report is being loaded or when no host is present.
            if(this.fDesignerHost?.Loading ?? true)
                return;
            // The event fires for every component in the host, so only the removal of this
            // cross-tab is handled.
            if(!object.ReferenceEquals(this.CrossTab, e.Component))
                return;
            // The styles are copied before ClearStyleNames. Once the names are cleared, the
            // cross-tab no longer counts as a user of them, and a style it alone used shows up in
            // GetAllUnusedStyles. A style shared with another control stays.
            var crossTabStyles = this.CrossTab.AllStyles.ToArray();
            this.CrossTab.ClearStyleNames();

            var unusedStyles = this.RootReport.GetAllUnusedStyles();
            foreach(var crossTabStyle in crossTabStyles) { 
                if(unusedStyles.Contains(crossTabStyle))
                    fDesignerHost.DestroyComponent(crossTabStyle);
            }
        }
        protected override void Dispose(bool disposing) {
            if(disposing) {
                // Detaches the modifier set in Initialize and drops both event subscriptions.
                this.CrossTab.Modifier = null;
                idleService.Idle -= HandleGrabTick;
                changeService.ComponentRemoving -= this.ChangeService_ComponentRemoving;
            }
            base.Dispose(disposing);
        }
        public override void InitializeNewComponent(System.Collections.IDictionary defaultValues) {
            base.InitializeNewComponent(defaultValues);
            // force is true here, so all four area styles are created even when no style names are
            // set.
            this.CreateDefaultStyles(true);
        }
        public override void InitializeNewComponentCore() {
            base.InitializeNewComponentCore();
            // Layout is generated only for a cross-tab without cells, so existing cells are kept.
            if(this.CrossTab.Cells.Count == 0)
                this.CrossTab.GenerateLayout(false);

            // Cell siting and style creation are bracketed by one collection changing/changed pair
            // on the cross-tab.
            RaiseCollectionChanging(this.CrossTab, changeService);
            foreach(XRCrossTabCell cell in CrossTab.Cells) { 
                // Cells that are already sited in design mode keep their names. The rest get a
                // name that CrossTabCellNameCreator derives from the cell kind.
                if(cell.Site == null || !cell.Site.DesignMode)
                    DesignerHost.AddToContainer(cell, CrossTabCellNameCreator.CreateName(DesignerHost, cell.Kind));
            }
            this.CreateDefaultStyles(false);
            RaiseCollectionChanged(this.CrossTab, changeService);
        }

        /// <summary>
        /// Fills only the area styles that are still null. With force false, a style is created
        /// only when its name is set but the object is missing. For example, a GeneralStyleName set
        /// with a null GeneralStyle gets a new white-background, black-text style with gray borders
        /// on all sides.
        /// </summary>
        void CreateDefaultStyles(bool force) {
            if(this.CrossTab.CrossTabStyles.GeneralStyle == null) {
                if(force || !string.IsNullOrEmpty(this.CrossTab.GeneralStyleName)) { 
                    this.CrossTab.CrossTabStyles.GeneralStyle = this.CreateStyle("GeneralStyle",
                        Color.White,
                        Color.Black,
                        Color.FromArgb(160, 160, 160),
                        BorderSide.All,
                        DefaultReportHelper.DefaultFont,
                        null,
                        Native.DefaultPaddings.Text);
                }
            }
            if(this.CrossTab.CrossTabStyles.HeaderAreaStyle == null) {
                if(force || !string.IsNullOrEmpty(this.CrossTab.HeaderAreaStyleName)) { 
                    this.CrossTab.CrossTabStyles.HeaderAreaStyle = this.CreateStyle("HeaderAreaStyle",
                    backColor: Color.FromArgb(240, 240, 240),
                    textAligment: TextAlignment.MiddleLeft);
                }
            }
            if(this.CrossTab.CrossTabStyles.DataAreaStyle == null) {
                if(force || !string.IsNullOrEmpty(this.CrossTab.DataAreaStyleName)) { 
                    this.CrossTab.CrossTabStyles.DataAreaStyle = this.CreateStyle("DataAreaStyle",
                        textAligment: TextAlignment.MiddleRight);
                }
            }
            if(this.CrossTab.CrossTabStyles.TotalAreaStyle == null) {
                if(force || !string.IsNullOrEmpty(this.CrossTab.TotalAreaStyleName)) { 
                    this.CrossTab.CrossTabStyles.TotalAreaStyle = this.CreateStyle("TotalAreaStyle",
                        textAligment: TextAlignment.MiddleRight);
                }
            }
        }
        /// <summary>
        /// Assigns only the arguments that are given, so the remaining appearance values stay at
        /// the XRControlStyle defaults. The style is then named from baseName by
        /// CrossTabStyleNameCreator and added to the host container.
        /// </summary>
        XRControlStyle CreateStyle(string baseName, Color? backColor = null, Color? foreColor = null, Color? borderColor = null, BorderSide? borders = null, Font font = null, TextAlignment? textAligment = null, PaddingInfo? padding = null) {
            var ret = new XRControlStyle();
            if(font != null)
                ret.Font = font;
            if(textAligment != null)
                ret.TextAlignment = textAligment.Value;
            if(padding != null)
                ret.Padding = padding.Value;
            if(backColor != null)
                ret.BackColor = backColor.Value;
            if(foreColor != null)
                ret.ForeColor = foreColor.Value;
            if(borderColor != null)
                ret.BorderColor = borderColor.Value;
            if(borders != null)
                ret.Borders = borders.Value;
            string name = CrossTabStyleNameCreator.CreateName(DesignerHost, baseName);
            DesignerHost.AddToContainer(ret, name);
            return ret;
        }
        public override void SetBounds(RectangleF rect) {
            base.SetBounds(rect);
        }

        public override void OnComponentChanged(System.ComponentModel.Design.ComponentChangedEventArgs e) {
            base.OnComponentChanged(e);
            // When DataSource changes, the cross-tab's data member is updated from the new data
            // source value.
            if (e.Member != null && e.Member.Name == "DataSource")
                ReportDesignerBase.SetDataMember(this.CrossTab, e.NewValue);
        }

        protected override void RegisterActionLists(DesignerActionListCollection list) {
            list.Add(new DataContainerDesignerActionList(this));
            list.Add(new XRCrossTabFilterDesignerActionList(this));
            list.Add(new CrossTabLayoutOptionsDesignerActionList(this));
            list.Add(new CrossTabPrintOptionsDesignerActionList(this));
            list.Add(new XRCrossTabDesignerVerbActionList(this));
        }
    }
}
