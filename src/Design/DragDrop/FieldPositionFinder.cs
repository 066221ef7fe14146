/*
 * Computes the drop targets offered when data fields are dragged onto the report design surface.
 * For each visited control, FillPositionCore decides what a drop there would do. It can create
 * controls in a band or container, bind or assign an expression to a bindable control, or merge
 * the field into text that has embedded field names. For a cross tab, the nested
 * CrossTabPositionProvider offers cross-tab field insertion and assignment instead. Init must run
 * before each drag to store the dragged fields and note whether the drag began during in-place
 * text editing. GetPositionByPoint then takes the first matching position at a point and can skip
 * binding assignments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class FieldPositionFinder : CachedPositionFinder<ControlPosition> {
        /// <summary>
        /// Builds the positions for one cross tab; FillCrossTabPositions creates a new instance for
        /// each call, holding the cross tab, its view info and the services it reads.
        /// </summary>
        class CrossTabPositionProvider {
            XRCrossTab CrossTab { get; }
            BandViewInfo ViewInfo { get; }
            IBandViewInfoService ViewInfoServ { get; }
            IServiceProvider ServiceProvider { get; }
            /// <summary>
            /// A new data context is requested from IDataContextService on every read;
            /// AllowDropField reads it only when the cross tab has a non-empty DataMember.
            /// </summary>
            DataContext DataContext {
                get {
                    IDataContextService service =
                        ServiceProvider.GetService(typeof(IDataContextService)) as IDataContextService;
                     return service.CreateDataContext(new DataContextOptions(true, true));
                 }
            }

            public CrossTabPositionProvider(XRCrossTab crossTab, IBandViewInfoService viewInfoServ, BandViewInfo viewInfo, IServiceProvider serviceProvider) {
                CrossTab = crossTab;
                ViewInfoServ = viewInfoServ;
                ViewInfo = viewInfo;
                ServiceProvider = serviceProvider;
            }

            /// <summary>
            /// Insert strips are added only when AllowDropField accepts the field, and they are
            /// listed ahead of the per-cell change positions. Change positions are added either
            /// way; on rejection they carry the warning message and no action.
            /// </summary>
            public List<ControlPosition> GetPositions(DataInfo dataInfo) {
                List<ControlPosition> crossTabPositions = new List<ControlPosition>();
                string message;
                bool allowDropField = AllowDropField(dataInfo, out message);
                if(allowDropField)
                    crossTabPositions.AddRange(GetCreatePositions());
                crossTabPositions.AddRange(GetChangePositions(allowDropField, message));
                return crossTabPositions;
            }
            
            /// <summary>
            /// Each insert strip is 2 * Delta thick and centred on a cell edge: the bottom edge of
            /// column headers for a vertical insert, and the right edge of row headers for a
            /// horizontal one. For example, a column header at Y = 20 with Height = 30 and Delta =
            /// 5 gives a strip at Y = 45 with Height = 10.
            /// </summary>
            List<ControlPosition> GetCreatePositions() {
                List<ControlPosition> positions = new List<ControlPosition>();
                foreach(XRCrossTabCell cell in CrossTab.Cells) {
                    if(cell.IsEmpty())
                        continue;
                    if(cell.Kind == CellKind.ColumnHeader) {
                        RectangleF bounds = ViewInfoServ.GetControlClientBounds(cell, ViewInfo);
                        bounds.Y = bounds.Bottom - Delta;
                        bounds.Height = Delta * 2;
                        positions.Add(new CrossTabChangePosition(CrossTab, bounds, CrossTabChangeAction.InsertFieldAfterVert, cell));
                    }
                    if(cell.Kind == CellKind.RowHeader) {
                        RectangleF bounds = ViewInfoServ.GetControlClientBounds(cell, ViewInfo);
                        bounds.X = bounds.Right - Delta;
                        bounds.Width = Delta * 2;
                        positions.Add(new CrossTabChangePosition(CrossTab, bounds, CrossTabChangeAction.InsertFieldAfterHorz, cell));
                    }
                    if(cell.Kind == CellKind.Data) {
                        RectangleF bounds = ViewInfoServ.GetControlClientBounds(cell, ViewInfo);
                        // Data cells get a bottom strip when data fields are laid out in a column,
                        // a right strip when they are laid out in a row, and both when there is
                        // exactly one data field.
                        if(CrossTab.DataFields.Count == 1 || CrossTab.LayoutOptions.DataFieldLayout == DataFieldLayout.InColumn) {
                            RectangleF boundsVert = bounds;
                            boundsVert.Y = boundsVert.Bottom - Delta;
                            boundsVert.Height = Delta * 2;
                            positions.Add(new CrossTabChangePosition(CrossTab, boundsVert, CrossTabChangeAction.InsertFieldAfterVert, cell));
                        }
                        if(CrossTab.DataFields.Count == 1 || CrossTab.LayoutOptions.DataFieldLayout == DataFieldLayout.InRow) {
                            RectangleF boundsHorz = bounds;
                            boundsHorz.X = boundsHorz.Right - Delta;
                            boundsHorz.Width = Delta * 2;
                            positions.Add(new CrossTabChangePosition(CrossTab, boundsHorz, CrossTabChangeAction.InsertFieldAfterHorz, cell));
                        }
                    }
                }
                // The corner cells' union also defines two strips that are not tied to a cell. One
                // runs along the corner's top edge from its right side to the cross tab's right
                // edge, but only if column fields exist. The other runs along its left edge down
                // to the cross tab's bottom, but only if row fields exist.
                IEnumerable<XRCrossTabCell> cornerCells = CrossTab.Cells.Where(x => x.Kind == CellKind.Corner);
                if(cornerCells.Any()) {
                    RectangleF corner = GetCornerBounds(cornerCells.ToArray());
                    RectangleF client = ViewInfoServ.GetControlClientBounds(CrossTab, ViewInfo);
                    if(CrossTab.ColumnFields.Count > 0) {
                        // Example: corner Right = 100 and Y = 0, client Right = 400, Delta = 5
                        // gives X = 100, Y = -5, Width = 300, Height = 10.
                        RectangleF boundsVert = new RectangleF(corner.Right, corner.Y - Delta, client.Right - corner.Right, Delta * 2);
                        positions.Add(new CrossTabChangePosition(CrossTab, boundsVert, CrossTabChangeAction.InsertFieldAfterVert)); //none binding
                    }
                    if(CrossTab.RowFields.Count > 0) {
                        RectangleF boundsHorz = new RectangleF(corner.X - Delta, corner.Bottom, Delta * 2, client.Bottom - corner.Bottom);
                        positions.Add(new CrossTabChangePosition(CrossTab, boundsHorz, CrossTabChangeAction.InsertFieldAfterHorz)); //none binding
                    }
                }
                return positions;
            }
            /// <summary>
            /// Unions the client bounds of all given corner cells; the caller passes at least one
            /// cell, which matters because index 0 is read without a check.
            /// </summary>
            RectangleF GetCornerBounds(XRCrossTabCell[] cornerCells) {
                RectangleF bounds = ViewInfoServ.GetControlClientBounds(cornerCells[0], ViewInfo);
                for(int i = 1; i < cornerCells.Length; i++)
                    bounds = RectangleF.Union(bounds, ViewInfoServ.GetControlClientBounds(cornerCells[i], ViewInfo));
                return bounds;
            }
            /// <summary>
            /// Every cell gets a position covering its full bounds. Column headers, row headers and
            /// data cells get AssignField when the field is valid, and otherwise a warning with
            /// AllowDropField's message and no action. All other cell kinds get a fixed warning and
            /// no action.
            /// </summary>
            List<ControlPosition> GetChangePositions(bool isValidField, string message) {
                ActionInfo invalidField;
                List<ControlPosition> positions = new List<ControlPosition>();
                foreach(XRCrossTabCell cell in CrossTab.Cells) {
                    RectangleF bounds = ViewInfoServ.GetControlClientBounds(cell, ViewInfo);
                    if(cell.Kind == CellKind.ColumnHeader || cell.Kind == CellKind.RowHeader || cell.Kind == CellKind.Data) {
                        if(isValidField) {
                            positions.Add(new CrossTabChangePosition(cell, new ActionInfo(bounds), CrossTabChangeAction.AssignField));
                        } else {
                            invalidField = new ActionInfo(bounds, ActionKind.Warning, message);
                            positions.Add(new CrossTabChangePosition(cell, invalidField, CrossTabChangeAction.None));
                        }
                    } else {
                        invalidField = new ActionInfo(bounds, ActionKind.Warning, ReportStringId.UD_CrossTabField_IfColumnFieldPresent.GetString());
                        positions.Add(new CrossTabChangePosition(cell, invalidField, CrossTabChangeAction.None));
                    }
                }
                return positions;
            }
            /// <summary>
            /// Checks run in order and stop at the first failure: a parameters data source, then a
            /// source other than the cross tab's bound DataSource, then a list path other than its
            /// non-empty DataMember. The DataSource message shows the current source, converted to
            /// text by the DataSource property's converter. A cross tab with no DataSource, or an
            /// empty DataMember, skips that check. On success the message is empty.
            /// </summary>
            bool AllowDropField(DataInfo dataInfo, out string errorMessage) {
                if(dataInfo.Source is DevExpress.XtraReports.Native.Parameters.ParametersDataSource) {
                    errorMessage = ReportStringId.UD_CrossTab_ParameterDataSource.GetString();
                    return false;
                }
                if(CrossTab.DataSource != null && dataInfo.Source != CrossTab.DataSource) {
                    PropertyDescriptor description = TypeDescriptor.GetProperties(CrossTab)["DataSource"];
                    string dataSourceString = description.Converter.ConvertToString(CrossTab.DataSource);
                    errorMessage = string.Format(ReportStringId.UD_CrossTab_DataSourceChanged.GetString(), dataSourceString);
                    return false;
                }
                if(!string.IsNullOrEmpty(CrossTab.DataMember) && CrossTab.DataMember != DataContext.GetListPath(dataInfo.Source, dataInfo.Member)) {
                    errorMessage = string.Format(ReportStringId.UD_CrossTab_DataMemberChanged.GetString(), CrossTab.DataMember);
                    return false;
                }
                errorMessage = string.Empty;
                return true;
            }
        }
        /// <summary>
        /// Fixed at construction from the data binding service mode; it chooses between
        /// DataBindings and ExpressionBindings in the checks below.
        /// </summary>
        bool IsBindingMode { get; }
        /// <summary>
        /// With more than one dragged field, only bands offer positions, and only create positions.
        /// </summary>
        bool IsMultipleDataDrop { get { return DataInfo.Length > 1; } }
        bool StartedWithInplaceEditor { get; set; }
        DataInfo[] DataInfo { get; set; }
        /// <summary>
        /// Stays false until Init stores a non-empty array.
        /// </summary>
        protected override bool IsValidDataObject { get { return DataInfo != null && DataInfo.Length != 0; } }
        /// <summary>
        /// Create positions are suppressed whenever the base finder's IsRestrictedByLocalization is
        /// true.
        /// </summary>
        bool IsCreatePositionAllowed { get { return !IsRestrictedByLocalization; } }
        public FieldPositionFinder(IDesignerHost host) : base(host) {
            IsBindingMode = ServiceProviderExtensions.GetService<IDataBindingService>(host).Mode.HasBindings();
        }
        /// <summary>
        /// Resets StartedWithInplaceEditor first, then sets it only when the primary selection is a
        /// text control whose designer is in in-place editing mode. It returns early, leaving the
        /// flag false, when there is no selection service or the primary selection is not an
        /// XRControl.
        /// </summary>
        public void Init(DataInfo[] dataInfo) {
            DataInfo = dataInfo;
            StartedWithInplaceEditor = false;
            ISelectionService selectionService = Host.GetService(typeof(ISelectionService)) as ISelectionService;
            if(selectionService == null)
                return;
            XRControl control = selectionService.PrimarySelection as XRControl;
            if(control == null)
                return;
            XRTextControlDesigner designer = Host.GetDesigner(control) as XRTextControlDesigner;
            if(designer != null && designer.IsInplaceEditingMode)
                StartedWithInplaceEditor = true;
        }
        /// <summary>
        /// Returns null when the lookup yields null or nothing qualifies. With assignBindingEnabled
        /// false, binding and expression assignments are skipped and the next candidate is taken.
        /// </summary>
        public ControlPosition GetPositionByPoint(Point pt, bool assignBindingEnabled) {
            IEnumerable<ControlPosition> position = GetPositionsByPoint(pt);
            return position == null ? null : position.FirstOrDefault(x => assignBindingEnabled || !IsAssignBinding(x));
        }
        bool IsAssignBinding(ControlPosition position) {
            ControlChangePosition changePosition = position as ControlChangePosition;
            return changePosition != null 
                && (changePosition.ChangeAction == ControlChangeAction.AssignBinding ||
                    changePosition.ChangeAction == ControlChangeAction.AssignExpression);
        }
        /// <summary>
        /// For a single-field drop, tables, table rows and cross-tab cells add nothing here. A
        /// cross tab uses the provider only while create positions are allowed; otherwise it falls
        /// through to FillCommonControlPosition like any other control.
        /// </summary>
        protected override void FillPositionCore(XRControl control, RectangleF bounds, BandViewInfo viewInfo, List<ControlPosition> positions) {
            if(IsMultipleDataDrop) {
                if(control is Band && IsCreatePositionAllowed)
                   positions.Add(new ControlCreatePosition(control, bounds));
            } else {
                if(control is XRCrossTab && IsCreatePositionAllowed)
                    FillCrossTabPositions((XRCrossTab)control, viewInfo, positions);
                else if(!(control is XRTable) && !(control is XRTableRow) && !(control is XRCrossTabCell)) {
                    if(control is Band && IsCreatePositionAllowed)
                        positions.Add(new ControlCreatePosition(control, bounds));
                    else
                        FillCommonControlPosition(control, bounds, positions);
                }
            }
        }
        /// <summary>
        /// A control can receive both an assignment position and a create position, in that order.
        /// Text with embedded field names gets a mail-merge position unless the drag began in the
        /// in-place editor; in that case no assignment position is added.
        /// </summary>
        void FillCommonControlPosition(XRControl control, RectangleF bounds, List<ControlPosition> positions) {
            if(CanAssignBindingOrExpression(control)) {
                if(HasEmbeddedFields(control)) {
                    if(!StartedWithInplaceEditor)
                        positions.Add(new ControlChangePosition(control, bounds, ControlChangeAction.AssignMailMerge));
                } else {
                    ControlChangeAction action = IsBindingMode ? ControlChangeAction.AssignBinding : ControlChangeAction.AssignExpression;
                    ActionInfo changeBindingAction = GetChangeBindingAction(control, bounds);
                    positions.Add(new ControlChangePosition(control, changeBindingAction, action));
                }
            }
            if(CanHaveChildren(control) && IsCreatePositionAllowed)
                positions.Add(new ControlCreatePosition(control, bounds));
        }
        /// <summary>
        /// The action covers the control's whole bounds; the control argument is not read.
        /// </summary>
        ActionInfo GetChangeBindingAction(XRControl control, RectangleF rect) {
            return new ActionInfo(rect);
        }
        /// <summary>
        /// Only the first dragged field is passed, since this path runs only for single-field
        /// drops.
        /// </summary>
        void FillCrossTabPositions(XRCrossTab crossTab, BandViewInfo viewInfo, List<ControlPosition> positions) {
            CrossTabPositionProvider provider = new CrossTabPositionProvider(crossTab, ViewInfoServ, viewInfo, Host);
            positions.AddRange(provider.GetPositions(DataInfo[0]));
        }
        /// <summary>
        /// Requires a non-empty DefaultBindableProperty name. In binding mode, the control's
        /// DataBindings property must exist and be browsable. In expression mode, the named
        /// property needs an expression description whose events include BeforePrint.
        /// </summary>
        bool CanAssignBindingOrExpression(XRControl control) {
            DefaultBindablePropertyAttribute attr = (DefaultBindablePropertyAttribute)TypeDescriptor.GetAttributes(control)[typeof(DefaultBindablePropertyAttribute)];
            string propertyName = attr != null ? attr.Name : null;
            if(string.IsNullOrEmpty(propertyName))
                return false;
            if(IsBindingMode) {
                PropertyDescriptor bindings = TypeDescriptor.GetProperties(control)["DataBindings"];
                return bindings != null && ((BrowsableAttribute)bindings.Attributes[typeof(BrowsableAttribute)]).Browsable;
            } else {
                ExpressionBindingDescription desc;
                return ExpressionBindingDescriptor.TryGetPropertyDescription(control.GetType(), propertyName, out desc)
                    && Array.IndexOf(desc.EventNames, "BeforePrint") >= 0;
            }
        }
        /// <summary>
        /// Returns false for controls that cannot embed fields and for those whose Text is already
        /// bound, so these take the binding or expression route; a text designer is also required.
        /// </summary>
        bool HasEmbeddedFields(XRControl control) {
            XRFieldEmbeddableControl embeddableControl = control as XRFieldEmbeddableControl;
            if(embeddableControl == null || HasTextBinding(embeddableControl))
                return false;
            XRTextControlBaseDesigner textDesigner = Host.GetDesigner(control) as XRTextControlBaseDesigner;
            return (textDesigner != null) && embeddableControl.HasEmbeddedFieldNames();
        }
        /// <summary>
        /// Checks Text in whichever binding system IsBindingMode selects; in expression mode, only
        /// a binding under the BeforePrint event counts.
        /// </summary>
        bool HasTextBinding(XRFieldEmbeddableControl control) {
            if(!IsBindingMode)
                return control.ExpressionBindings["BeforePrint", "Text"] != null;
            else
                return control.DataBindings["Text"] != null;
        }
    }
}
