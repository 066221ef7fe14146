/*
 * Carries out drops of dragged data fields onto report controls. CreateControl chooses a table
 * drop for several fields, a field-drop context menu for a special drop, or a single bound control
 * otherwise, and does each by invoking commands through the menu command service. ChangeControl
 * dispatches on the position's runtime type. A ControlChangePosition binds the first dragged field
 * to the target through a DataBindings or ExpressionBindings entry inside a designer transaction.
 * A CrossTabChangePosition assigns or inserts cross-tab fields through the cross tab's Modifier.
 * The designer services are fetched once in the constructor and shared by every path.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Utils.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UI.CrossTab.Native;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class ControlPositionProcessor : PositionProcessor<ControlPosition> {
        /// <summary>
        /// For example, ("label1", "DataBindings") gives "Change label1.DataBindings".
        /// </summary>
        static string GetTransactionName(string compName, string propName) {
            string name = string.Format("{0}.{1}", compName, propName);
            return string.Format("Change {0}", name);
        }
    
        /// <summary>
        /// The dragged fields. The change paths read only Data[0], so they need at least one
        /// element.
        /// </summary>
        DataInfo[] Data { get; }
        IMenuCommandServiceEx MenuCommandService { get; }
        IComponentChangeService ChangeService { get; }
        ISelectionService SelectionService { get; }
        XRControl TargetControl { get { return PositionInfo.TargetControl; } }

        public ControlPositionProcessor(IDesignerHost host, ControlPosition positionInfo, DataInfo[] data) : base(host, positionInfo) {
            this.Data = data;
            this.MenuCommandService = Host.GetService<IMenuCommandService, IMenuCommandServiceEx>();
            this.ChangeService = Host.GetService<IComponentChangeService>();
            this.SelectionService = Host.GetService<ISelectionService>();
        }
        /// <summary>
        /// The field count is checked before specialDrop. Three fields dropped specially give
        /// DropXRTable(point, false), a table without bound cells, while one field dropped
        /// specially opens the menu. An empty array reaches DropXRControl.
        /// </summary>
        public void CreateControl(System.Drawing.PointF point, bool specialDrop) {
            if(Data.Length > 1) {
                DropXRTable(point, !specialDrop);
                return;
            }
            if(specialDrop) {
                ShowDropContextMenu(point);
                return;
            }
            DropXRControl(point);
        }
        void DropXRControl(System.Drawing.PointF dropPoint) {
            // The bind command is chosen by DragDropHelper from the host and data. Its arguments
            // are the point, the data and the target, in that order.
            CommandID commandID = DragDropHelper.GetBindFieldCommandID(Host, Data);
            MenuCommandService.GlobalInvoke(commandID, new object[] {dropPoint, Data, TargetControl});
        }
        void DropXRTable(System.Drawing.PointF dropPoint, bool bindCells) {
            MenuCommandService.GlobalInvoke(BandCommands.BindFieldsToXRTable, new object[] {bindCells, dropPoint, Data, TargetControl});
        }
        /// <summary>
        /// The dragged fields and the target are stored in the dictionary service so they can still
        /// be read after the menu opens. Math.Round rounds halves to even, so 10.5 becomes 10 and
        /// 11.5 becomes 12.
        /// </summary>
        void ShowDropContextMenu(System.Drawing.PointF dropPoint) {
            IDictionaryService ds = Host.GetService(typeof(IDictionaryService)) as IDictionaryService;
            ds.SetValue("DataInfos", Data);
            ds.SetValue("TargetControl", TargetControl);
            MenuCommandService.ShowContextMenu(MenuCommandServiceCommands.FieldDropMenu, (int)Math.Round(dropPoint.X), (int)Math.Round(dropPoint.Y));
        }
        /// <summary>
        /// Any other position type is ignored.
        /// </summary>
        public void ChangeControl() {
            if(PositionInfo is ControlChangePosition) ChangeControl((ControlChangePosition)PositionInfo);
            else if(PositionInfo is CrossTabChangePosition) ChangeCrossTab((CrossTabChangePosition)PositionInfo);
        }
        /// <summary>
        /// Every action uses only the first dragged field. Horz inserts with isColumn false, Vert
        /// with isColumn true, and actions not listed do nothing.
        /// </summary>
        void ChangeCrossTab(CrossTabChangePosition position) {
            switch(position.ChangeAction) {
                case CrossTabChangeAction.AssignField:
                    AssignFieldName((XRCrossTabCell)position.TargetControl, Data[0].Member, Data[0]);
                    break;
                case CrossTabChangeAction.InsertFieldAfterHorz:
                    InsertCrossTabField(Data[0], (XRCrossTab)position.TargetControl, false, position.SupportCell);
                    break;
                case CrossTabChangeAction.InsertFieldAfterVert:
                    InsertCrossTabField(Data[0], (XRCrossTab)position.TargetControl, true, position.SupportCell);
                    break;
            }
        }
        /// <summary>
        /// When the cell's primary field belongs to the collection for the cell's kind, that field
        /// is renamed, with the name made relative to the cross tab's DataMember. Otherwise the raw
        /// name is inserted at index 0 of that collection. An empty name throws with the cell's
        /// name. If ToCollectionKind gives null, reading .Value throws.
        /// </summary>
        void AssignFieldName(XRCrossTabCell cell, string fieldName, DataInfo dataInfo) {
            XRCrossTab crossTab = cell.CrossTab;
            CollectionKind? collectionKind = cell.Kind.ToCollectionKind();
            System.Collections.IList fieldCollection = crossTab.GetFieldCollection(collectionKind);
            CrossTabFieldBase primaryField = cell.GetPrimaryField();
            if(!string.IsNullOrEmpty(fieldName) && fieldCollection.Contains(primaryField)) {
                string newFieldName = ExpressionBindingHelper.NormalizeDataMemberCore(fieldName, crossTab.DataMember);
                crossTab.Modifier.SetFieldName(primaryField, newFieldName);
            }
            else
                if(!string.IsNullOrEmpty(fieldName)) crossTab.Modifier.InsertField(collectionKind.Value, fieldName, 0, dataInfo);
                else throw new InvalidOperationException(cell.Name);
        }
        /// <summary>
        /// The kind comes from prevCell when there is one, so that cell's kind, not isColumn, picks
        /// the collection. Without prevCell the kind defaults to ColumnField or RowField, so
        /// DataField is reached only with a prevCell.
        /// </summary>
        void InsertCrossTabField(DataInfo dataInfo, XRCrossTab crossTab, bool isColumn, XRCrossTabCell prevCell) {
            CellKind cellKind = (prevCell != null) ? prevCell.Kind : (isColumn ? CellKind.ColumnField : CellKind.RowField);
            if(cellKind == CellKind.DataField) {
                // An insert after a data cell in the vertical direction switches the layout to
                // Horizontal, and in the horizontal direction to Vertical.
                crossTab.LayoutOptions.DataFieldLayout = isColumn ? DataFieldLayout.Horizontal : DataFieldLayout.Vertical;
                // The new field goes right after prevCell's data field: a field at index 1 puts
                // the new one at 2. First throws if the cell holds no data field.
                int insIndex = crossTab.DataFields.IndexOf((CrossTabDataField)prevCell.Fields.First(x => x.CollectionKind == CollectionKind.Data)) + 1;
                crossTab.Modifier.InsertField(CollectionKind.Data, dataInfo.Member, insIndex, dataInfo);
            }
            else if(cellKind == CellKind.ColumnField) {
                // Without prevCell the field is inserted first, at index 0.
                int insIndex = (prevCell != null) ? crossTab.ColumnFields.IndexOf((CrossTabColumnField)prevCell.Fields.First(x => x.CollectionKind == CollectionKind.Column)) + 1 : 0;
                crossTab.Modifier.InsertField(CollectionKind.Column, dataInfo.Member, insIndex, dataInfo);
            }
            else if(cellKind == CellKind.RowField) {
                int insIndex = (prevCell != null) ? crossTab.RowFields.IndexOf((CrossTabRowField)prevCell.Fields.First(x => x.CollectionKind == CollectionKind.Row)) + 1 : 0;
                crossTab.Modifier.InsertField(CollectionKind.Row, dataInfo.Member, insIndex, dataInfo);
            }
            else throw new InvalidOperationException(cellKind.ToString());
        }
        /// <summary>
        /// AssignBinding edits DataBindings and AssignExpression edits ExpressionBindings. Other
        /// actions do nothing.
        /// </summary>
        void ChangeControl(ControlChangePosition position) {
            switch(position.ChangeAction) {
                case ControlChangeAction.AssignBinding:
                    BindControl("DataBindings", BindControlByXRBinding);
                    break;
                case ControlChangeAction.AssignExpression:
                    BindControl("ExpressionBindings", BindControlByExpressionBinding);
                    break;
            }
        }
        void BindControl(string propertyName, Action<XRControl, DataPair, string> action) {
            BindControl(TargetControl, Data[0], propertyName, action);
        }
        /// <summary>
        /// Returns without changes when the control has no XRControlDesigner. The transaction is
        /// named after the control's site name, and the designer picks which property the data
        /// binds to.
        /// </summary>
        void BindControl(XRControl control, DataPair data, string controlCollectionPropertyName, Action<XRControl, DataPair, string> action) {
            XRControlDesigner controlDesigner = Host.GetDesigner(control) as XRControlDesigner;
            if(controlDesigner == null) return;
            string transName = GetTransactionName(control.Site.Name, controlCollectionPropertyName);
            string propName = controlDesigner.GetBindablePropName(data);
            DesignerTransaction t = Host.CreateTransaction(transName);
            try {
                // The changing and changed notifications bracket the action so the change service
                // sees the edit as one change to the named collection.
                XRControlDesignerBase.RaiseComponentChanging(ChangeService, control, controlCollectionPropertyName);
                action(control, data, propName);
                XRControlDesignerBase.RaiseComponentChanged(ChangeService, control);
                t.Commit();
            }
            catch {
                // Any exception cancels the transaction and is not rethrown, and the control is
                // still selected afterwards.
                t.Cancel();
            }
            SelectionService.SetSelectedComponents(new[] { control });
        }
        /// <summary>
        /// An existing binding for the same property is reassigned. Otherwise a new binding is
        /// added with an empty format string.
        /// </summary>
        void BindControlByXRBinding(XRControl control, DataPair data, string propertyName) {
            XRBinding existed = control.DataBindings[propertyName];
            if(existed != null) {
                existed.Assign(data);
            }
            else {
                control.DataBindings.Add(XRBinding.Create(propertyName, data.Source, data.Member, string.Empty));
            }
        }
        /// <summary>
        /// Works on the BeforePrint binding for the property. The full data member is built from
        /// the source and member, then normalized against a data context created for the control.
        /// </summary>
        void BindControlByExpressionBinding(XRControl control, DataPair data, string propertyName) {
            ExpressionBinding existed = control.ExpressionBindings["BeforePrint", propertyName];
            string fullDataMember = ExpressionBindingHelper.GetFullDataMember(data.Source, data.Member);
            IDataContextService dcs = Host.GetService<IDataContextService>();
            XRDataContextBase ctxt = dcs.CreateDataContext(new DataContextOptions(true, true)) as XRDataContextBase;
            string dataMember = ExpressionBindingHelper.NormalizeDataMember(ctxt, data.Source, fullDataMember, control);
            // If normalizing relative to the control yields nothing, it is retried against an
            // empty context.
            if(string.IsNullOrEmpty(dataMember))
                dataMember = ExpressionBindingHelper.NormalizeDataMember(ctxt, data.Source, fullDataMember, "");
            if(existed != null) {
                existed.Expression = dataMember;
            }
            else {
                control.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", propertyName, dataMember));
            }
        }
    }
}
