/*
 * Adds bands, template bands and whole control trees to a report at design time, registering every
 * new component with the designer host and raising collection and component change notifications
 * around each edit. The static helpers register a control tree or pivot grid fields, clear the
 * binding kind that the data binding service is not using, and work out where a new band will sit
 * among existing bands. Instance methods use the host, selection service, change service and root
 * report designer captured once in the constructor. Adding a band first resolves conflicts between
 * detail and vertical bands, which can prompt the user and delete existing bands. Replacing a band
 * with a template destroys the old content before moving the template's content in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.Design {
    public class ControlsHelper {
        readonly IDesignerHost host;
        readonly ISelectionService selectionServ;
        readonly IComponentChangeService changeServ;
        readonly ReportDesignerBase reportDesigner;


        /// <summary>
        /// When the mode reports data bindings, expression bindings are dropped; otherwise, when it
        /// reports expressions, data bindings are dropped. The else-if means bindings mode wins if
        /// both report true, and nothing is cleared without the service.
        /// </summary>
        public static void ClearInappropriateBindings(IEnumerable<XRControl> controls, IDesignerHost host) {
            IDataBindingService dataBindingService = host.GetService<IDataBindingService>();
            if(dataBindingService != null && dataBindingService.Mode.HasBindings()) {
                foreach(XRControl control in controls)
                    control.ExpressionBindings.Clear();
            } else if(dataBindingService != null && dataBindingService.Mode.HasExpressions()) {
                foreach(XRControl control in controls)
                    control.DataBindings.Clear();
            }
        }

        /// <summary>
        /// Only the passed control itself is checked for being a pivot grid; its fields are
        /// registered after the whole control tree.
        /// </summary>
        public static void ProcessControl(XRControl control, IDesignerHost host) {
            ProcessAllControls(control, host);
            if(control is XRPivotGrid)
                ProcessPivotGrid((XRPivotGrid)control, host);
        }
        /// <summary>
        /// Controls without a site are registered under their current name. A control with no
        /// children returns before its designer is fetched, and the children are walked between its
        /// designer's OnCollectionChanging and OnCollectionChanged calls.
        /// </summary>
        public static void ProcessAllControls(XRControl c, IDesignerHost host) {
            if(c.Site == null)
                host.AddToContainer(c, c.Name, false);
            if(c.Controls.Count == 0) return;
            XRComponentDesigner desc = (XRComponentDesigner)host.GetDesigner(c);
            desc.OnCollectionChanging(c);
            foreach(XRControl cc in c.Controls) {
                ProcessAllControls(cc, host);
            }
            desc.OnCollectionChanged(c);
        }

        public static void ProcessPivotGrid(XRPivotGrid pivot, IDesignerHost host) {
            // A pivot with no fields raises no change notification at all; otherwise one
            // Changing/Changed pair on "Fields" wraps the registration of unsited fields.
            if(pivot.Fields.Count == 0) return;
            IComponentChangeService changeService = host.GetService<IComponentChangeService>();
            XRControlDesignerBase.RaiseComponentChanging(changeService, pivot, "Fields");
            foreach(XRPivotGridField field in pivot.Fields) {
                if(field.Site == null) host.AddToContainer(field, field.Name, false);
            }
            XRControlDesignerBase.RaiseComponentChanged(changeService, pivot, Accessor.GetPropertyDescriptor(pivot, "Fields"), null, null);
        }

        /// <summary>
        /// The band's Level is set to the current count of groups or detail reports, so it ranks
        /// after existing bands of its kind; e.g. with two groups a new group band gets Level 2.
        /// The band is then sorted with a copy of the report's bands by weighting factor, and its
        /// position in that list is returned.
        /// </summary>
        public static int GetNewBandIndex(XtraReportBase report, Band band) {
            List<Band> list = new List<Band>(report.Bands.Concat(new[] { band }));
            if(band.BandKind.IsGroupBand())
                ((GroupBand)band).Level = report.Groups.Count;
            else if(band.BandKind == BandKind.DetailReport)
                ((DetailReportBand)band).Level = report.DetailReportBands.Count;
            list.Sort((b1, b2) => b1.GetWeightingFactor().CompareTo(b2.GetWeightingFactor()));

            return list.IndexOf(band);
        }

        /// <summary>
        /// Gives the same level GetNewBandIndex assigns, without modifying the band; bands that are
        /// neither group nor detail report get 0.
        /// </summary>
        public static int GetNewBandLevel(XtraReportBase report, Band band) {
            if(band.BandKind.IsGroupBand())
                return report.Groups.Count;
            if(band.BandKind == BandKind.DetailReport)
                return report.DetailReportBands.Count;
            return 0;
        }

        public ControlsHelper(IDesignerHost host) {
            this.host = host;
            this.selectionServ = host.GetService<ISelectionService>();
            this.changeServ = host.GetService<IComponentChangeService>();
            // reportDesigner is null when the root component's designer is not a
            // ReportDesignerBase.
            this.reportDesigner = host.GetDesigner(host.RootComponent) as ReportDesignerBase;
        }
        // Band
        public void AddBand(Band band) {
            // The transaction name comes from the runtime type, e.g. "Add GroupHeaderBand object".
            string transactionName = string.Format("Add {0} object", band.GetType().Name);
            // The lambda's result reports whether the band was added; the selection is replaced
            // only on success.
            new TransactionHelper(host).PerformInTransaction(transactionName, () => {
                if(AddToContainer(band, reportDesigner.ActiveReport)) {
                    selectionServ.SetSelectedComponents(new[] { band }, SelectionTypes.Replace);
                    return true;
                }
                return false;
            });
        }

        public void AddTemplateBand(XtraReportBase parent, Band band, IEnumerable<DevExpress.DataAccess.IDataComponent> dataSource, int level) {
            // Bindings are cleared outside the transaction, before the conflict check, so they
            // stay cleared even if the band is not added.
            ClearInappropriateBindings(band.AllControls<XRControl>(), host);
            string transactionName = string.Format("Add {0} object", band.GetType().Name);
            new TransactionHelper(host).PerformInTransaction(transactionName, () => {
                if(CanAddBand(band, parent)) {
                    // Level is reset to 0 before the insert and set to the requested level only
                    // after the band is in the parent's collection.
                    ProcessBand(band, 0);
                    AddTemplateBandCore(parent, band);
                    ProcessBand(band, level);
                    selectionServ.SetSelectedComponents(new[] { band }, SelectionTypes.Replace);
                    return true;
                }
                return false;
            });
        }
        void ProcessBand(Band band, int level) {
            if(band is GroupBand)
                ((GroupBand)band).Level = level;
            else if(band is DetailReportBand)
                ((DetailReportBand)band).Level = level;
        }

        void AddTemplateBandCore(XtraReportBase parent, Band band) {
            DoWithCollectionChanged(parent, () => {
                AddContentToHost(band);
                // The band is inserted after every band whose weighting factor is less than or
                // equal to its own; e.g. factors 1, 2, 2, 5 and a new band of factor 2 give index
                // 3.
                parent.Bands.Insert(parent.Bands.Count(item => item.GetWeightingFactor() <= band.GetWeightingFactor()), band);
                host.AddToContainer(band, band.Name, false);
            });
        }

        public void ReplaceWithTemplateBand(Band realBand, Band templateBand, IEnumerable<DevExpress.DataAccess.IDataComponent> dataSources) {
            ClearInappropriateBindings(templateBand.AllControls<XRControl>(), host);
            string transactionName = string.Format("Apply Layout to \'{0}\' band", realBand.Name);
            new TransactionHelper(host).PerformInTransaction(transactionName, () => {
                // The real band is emptied first, so only its old controls and sub bands are
                // destroyed before the template content moves in.
                ClearBandContent(realBand);
                MoveBandContent(templateBand, realBand);
                CopyBandProperties(templateBand, realBand);
                AddDataSources(dataSources);
            });
        }

        void MoveBandContent(Band templateBand, Band realBand) {
            AddContentToHost(templateBand);
            DoWithCollectionChanged(realBand, () => {
                // The controls are copied into a list first, so the loop does not enumerate
                // templateBand.Controls while Parent changes.
                List<XRControl> controlsToMove = new List<XRControl>(templateBand.Controls.Cast<XRControl>());
                controlsToMove.ForEach(x => x.Parent = realBand);
            });
            // Sub bands move under their own Changing/Changed pair on the real band's "SubBands"
            // property, separate from the control collection notification.
            if(templateBand.HasSubBands) {
                PropertyDescriptor property = Accessor.GetPropertyDescriptor(realBand, "SubBands");
                changeServ.OnComponentChanging(realBand, property);
                var subBandsToMove = new List<XRControl>(templateBand.SubBands);
                subBandsToMove.ForEach(x => x.Parent = realBand);
                changeServ.OnComponentChanged(realBand, property, null, null);
            }
        }

        void AddContentToHost(Band band) {
            var controls = band.AllControls<XRControl>();
            // Each control is registered under its existing name, and pivot grids also get their
            // fields registered.
            foreach(XRControl ctrl in controls) {
                host.AddToContainer(ctrl, ctrl.Name, false);
                if(ctrl is XRPivotGrid)
                    ProcessPivotGrid((XRPivotGrid)ctrl, host);
            }
        }

        void CopyBandProperties(Band templateBand, Band realBand) {
            // The template's Level is overwritten with the real band's first, so whatever
            // CopyProperties takes from the template carries the real band's current level.
            if(templateBand is GroupBand && realBand is GroupBand)
                ((GroupBand)templateBand).Level = ((GroupBand)realBand).Level;
            else if(templateBand is DetailReportBand && realBand is DetailReportBand)
                ((DetailReportBand)templateBand).Level = ((DetailReportBand)realBand).Level;

            XtraReport.CopyProperties(templateBand, realBand);
            realBand.AssignAppearance(templateBand);
        }

        void ClearBandContent(Band band) {
            // Sub bands are destroyed before the band's own controls.
            if(band.HasSubBands) {
                ControlDestroyer.Destroy(band.SubBands, host);
            }
            ControlDestroyer.Destroy(band.Controls, host);
        }

        void AddDataSources(IEnumerable<DevExpress.DataAccess.IDataComponent> dataSources) {
            // A null sequence adds nothing; each data source gets a fresh name generated from its
            // type and the components already in the container.
            if(dataSources != null) {
                foreach(DevExpress.DataAccess.IDataComponent dataSource in dataSources) {
                    var name = Serialization.XRNameCreationService.CreateNameByType(host.Container.Components, dataSource.GetType());
                    host.AddToContainer(dataSource, name);
                }
            }
        }

        // Adding
        bool AddToContainer(Band band, XtraReportBase report) {
            // The conflict check can prompt the user or delete bands; on success the band gets a
            // generated name, and a DetailReportBand also receives a new Detail child band.
            if(!CanAddBand(band, report))
                return false;
            AddToContainerCore(band);
            if(band is DetailReportBand)
                AddChildBand(BandKind.Detail, (DetailReportBand)band);
            return true;
        }

        bool CanAddBand(Band band, XtraReportBase report) {
            if(ContainsConflictBands(report, band))
                return false;

            // Vertical header and total bands need a VerticalHeader band; if none exists, one is
            // created and registered after checking that it does not conflict either.
            if(band is VerticalHeaderBand || band is VerticalTotalBand)
                if(report.Bands[BandKind.VerticalHeader] == null) {
                    Band tempBand = XtraReportBase.CreateBand(BandKind.VerticalHeader);
                    if(ContainsConflictBands(report, tempBand))
                        return false;
                    AddToContainerCore(tempBand);
                }
            return true;
        }

        void AddToContainerCore(IComponent component) {
            // The name is generated from the component's type, avoiding the names of all
            // components in the host's container.
            string name = Serialization.XRNameCreationService.CreateNameByType(host.Container.Components, component.GetType());
            host.AddToContainer(component, name);
        }

        bool ContainsConflictBands(XtraReportBase report, Band band) {
            List<Band> bands = new List<Band>();

            // A VerticalDetailBand conflicts with an existing Detail band, and a DetailBand
            // conflicts with every vertical band.
            if(band is VerticalDetailBand) {
                if(report.Bands[BandKind.Detail] != null)
                    bands.Add(report.Bands[BandKind.Detail]);
            } else if(band is DetailBand)
                bands.AddRange(report.VerticalBands);

            // If the conflicts can be removed, they are deleted and false is returned, meaning the
            // add may proceed; true means the user or lock service refused.
            if(bands.Count > 0) {
                if(CanRemoveBands(bands))
                    RemoveBands(report, bands);
                else return true;
            }
            return false;
        }

        bool CanRemoveBands(List<Band> bands) {
            // When the lock service forbids deleting the bands, a message is shown and nothing is
            // removed.
            if(!LockService.GetInstance(host).CanDeleteComponents(bands)) {
                ReportDesignerBase.ShowMessageOnAddingInLocalizedReport(host);
                return false;
            } else
                if(bands.Any((band) => band.HasChildren || band.HasSubBands)) {
                // Only bands that have children or sub bands trigger a confirmation. With bands A,
                // B, C the message gets "A, B" and "C"; with one band, just its name.
                string messageStr = bands.Count() > 1 ?
                    string.Format(ReportStringId.UD_CollapseBandsDlgMessage.GetString(), string.Join(", ", bands.Take(bands.Count() - 1).Select(band => band.Name)), bands.Last().Name) :
                    string.Format(ReportStringId.UD_CollapseBandDlgMessage.GetString(), bands.First().Name);

                // The dialog defaults to No, and answering No keeps the bands.
                if(XtraMessageBox.Show(DevExpress.LookAndFeel.DesignService.DesignLookAndFeelHelper.GetLookAndFeel(host), messageStr,
                    ReportLocalizer.GetString(ReportStringId.UD_CollapseBandCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) == DialogResult.No) return false;
            }
            return true;
        }

        void RemoveBands(XtraReportBase report, List<Band> bands) {
            // The owning report is read from the first band before deletion and selected once all
            // bands are removed.
            XtraReportBase comopentOwner = bands[0].Report;
            DoWithCollectionChanged(report, () => {
                foreach(Band band in bands) {
                    RemoveBand(band);
                }
            });

            selectionServ.SetSelectedComponents(new XtraReportBase[] { comopentOwner });
        }

        void RemoveBand(Band band) {
            // Bands without an XRControlDesignerBase designer are skipped.
            XRControlDesignerBase desc = host.GetDesigner(band) as XRControlDesignerBase;
            if(desc != null) desc.DeleteComponent();
        }

        void AddChildBand(BandKind bandKind, DetailReportBand parent) {
            Band childBand = XtraReportBase.CreateBand(bandKind);
            // The Detail child is added to the parent's Bands and registered inside the parent's
            // collection notification.
            DoWithCollectionChanged(parent, () => {
                parent.Bands.Add(childBand);
                AddToContainerCore(childBand);
            });
        }

        void DoWithCollectionChanged(XRControl collectionHolder, Action action) {
            // Changing is raised before the action and Changed after it, on the same holder, so
            // listeners see the edit as one collection change.
            XRControlDesignerBase.RaiseCollectionChanging(collectionHolder, changeServ);
            action();
            XRControlDesignerBase.RaiseCollectionChanged(collectionHolder, changeServ);
        }
    }
}
