/*
 * Presents one cross tab cell in the report designer and routes property edits on the cell to the
 * field that backs it. Getters read through the cell's primary field or data field and fall back
 * to fixed defaults when there is no such field. Setters go through ModifyField, which announces
 * each change on the owning cross tab, or through the cross tab's Modifier to add, rename or
 * remove fields. PreFilterProperties decides which of these properties the property grid shows,
 * based on what the cell supports. SetBounds hands resizing to resizers built for the cell, and
 * GetStatus appends the cell's column and row index to the status text.
 */
using DevExpress.Data.Browsing;
using DevExpress.Utils;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UI.CrossTab.Native;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.Design;
using ReportStringId = DevExpress.XtraReports.Localization.ReportStringId;

namespace DevExpress.XtraReports.Design {
    [MouseTarget(typeof(MouseTargets.CrossTabCellMouseTarget))]
    public class XRCrossTabCellDesigner : XRTextControlBaseDesigner {
        /// <summary>
        /// Exposes the group field's sort-by-summary settings as an editable object. Reads fall
        /// back to defaults when the cell has no group field, and writes go through the designer's
        /// ModifyField, so each change is reported on the cross tab.
        /// </summary>
        public class DesignCrossTabFieldSortBySummaryInfo : CrossTabFieldSortBySummaryInfo {
            XRCrossTabCellDesigner designer;

            XRCrossTab CrossTab { get { return designer.CrossTab; } }
            CrossTabGroupFieldBase GroupField { get { return designer.GroupField; } }

            public DesignCrossTabFieldSortBySummaryInfo(XRCrossTabCellDesigner designer) {
                this.designer = designer;
            }

            public override string FieldName {
                get {
                    // Null when the cell's primary field is not a group field.
                    return GroupField?.SortBySummaryInfo.FieldName;
                }
                set {
                    designer.ModifyField(GroupField, x => x.SortBySummaryInfo.FieldName = value);
                }
            }
            public override SummaryType SummaryType {
                get {
                    // Count is reported when there is no group field.
                    return GroupField?.SortBySummaryInfo.SummaryType ?? SummaryType.Count;
                }
                set {
                    designer.ModifyField(GroupField, x => x.SortBySummaryInfo.SummaryType = value);
                }
            }
        }

        /// <summary>
        /// Built once in the constructor. It reads the group field live through the designer, so it
        /// follows whichever field backs the cell at the time of the call.
        /// </summary>
        DesignCrossTabFieldSortBySummaryInfo sortBySummaryInfo;

        XRCrossTabCell CrossTabCell { get { return Component as XRCrossTabCell; } }
        XRCrossTab CrossTab { get { return CrossTabCell?.CrossTab; } }

        /// <summary>
        /// Requires the cell to belong to a cross tab, because CrossTab is dereferenced directly.
        /// </summary>
        internal CrossTabModifier Modifier { get { return CrossTab.Modifier; } }

        public override bool CanCutControl {
            get { return false; }
        }


        public string FieldName {
            get {
                var crossTab = CrossTab;
                if(crossTab == null)
                    return null;

                var info = crossTab.GetCellInfo(CrossTabCell);
                if(info == null)
                    return null;

                return info.GetPrimaryField()?.FieldName;
            }

            // The setter chooses by the value and by whether the cell's primary field is in the
            // collection for the cell's kind. An empty or null name removes the field, and a
            // non-empty name renames it. If the field is not in that collection, a non-empty name
            // inserts a new field. An empty name with no such field does nothing, and so does a
            // kind with no collection.
            set {
                var field = CrossTabCell.GetPrimaryField();
                var collectionKind = CrossTabCell.Kind.ToCollectionKind();
                var list = this.CrossTab.GetFieldCollection(collectionKind);
                if(list == null)
                    return;

                if(string.IsNullOrEmpty(value) && list.Contains(field)) {
                    Modifier.RemoveField(field);
                }
                else if(!string.IsNullOrEmpty(value) && list.Contains(field)) {
                    Modifier.SetFieldName(field, value);
                }
                else if(!string.IsNullOrEmpty(value)) {
                    // The new field goes in at index 0, ahead of any fields already in that
                    // collection.
                    Modifier.InsertField(collectionKind.Value, value, 0, null);
                }
            }
        }

        /// <summary>
        /// Null when the primary field is not a group field. In that case the group getters below
        /// return their defaults, and their setters do nothing because ModifyField skips null
        /// fields.
        /// </summary>
        CrossTabGroupFieldBase GroupField {
            get {
                return CrossTabCell.GetPrimaryField() as CrossTabGroupFieldBase;
            }
        }

        public XRColumnSortOrder SortOrder {
            get {
                return GroupField?.SortOrder ?? XRColumnSortOrder.None;
            }
            set {
                ModifyField(GroupField, x => x.SortOrder = value);
            }
        }

        public GroupInterval GroupInterval {
            get {
                return GroupField?.GroupInterval ?? GroupInterval.Default;
            }
            set {
                ModifyField(GroupField, x => x.GroupInterval = value);
            }
        }

        /// <summary>
        /// Uses the cell's data field rather than its primary field. Sum is reported when there is
        /// no data field.
        /// </summary>
        public SummaryType SummaryType {
            get {
                var field = CrossTabCell.GetField<CrossTabDataField>();
                return field?.SummaryType ?? SummaryType.Sum;
            }
            set {
                var field = CrossTabCell.GetField<CrossTabDataField>();
                ModifyField(field, x => x.SummaryType = value);
            }
        }

        public SummaryDisplayType SummaryDisplayType {
            get {
                var field = CrossTabCell.GetField<CrossTabDataField>();
                return field?.SummaryDisplayType ?? SummaryDisplayType.Default;
            }
            set {
                var field = CrossTabCell.GetField<CrossTabDataField>();
                ModifyField(field, x => x.SummaryDisplayType = value);
            }
        }

        /// <summary>
        /// 0 is reported when there is no group field.
        /// </summary>
        public int GroupIntervalNumericRange {
            get {
                return GroupField?.GroupIntervalNumericRange ?? 0;
            }
            set {
                ModifyField(GroupField, x => x.GroupIntervalNumericRange = value);
            }
        }
        /// <summary>
        /// The setter ignores its value. Edits arrive through the nested object's own setters,
        /// which is why PreFilterProperties adds this property with ReadOnly set to false.
        /// </summary>
        public DesignCrossTabFieldSortBySummaryInfo SortBySummaryInfo {
            get {
                return sortBySummaryInfo;
            }
            set {
            }
        }

        /// <summary>
        /// A read-only mirror of the cell's column index. PreFilterProperties adds it to the grid,
        /// and GetStatus looks it up by name to get its display name.
        /// </summary>
        [
        DXDisplayName(typeof(ResFinder), "DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell.ColumnIndex"),
        SRCategory(ReportStringId.CatQuality)
        ]
        public int ColumnIndex_ {
            get { return CrossTabCell.ColumnIndex; }
        }

        [
        DXDisplayName(typeof(ResFinder), "DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell.RowIndex"),
        SRCategory(ReportStringId.CatQuality)
        ]
        public int RowIndex_ {
            get { return CrossTabCell.RowIndex; }
        }

        public XRCrossTabCellDesigner() {
            this.sortBySummaryInfo = new DesignCrossTabFieldSortBySummaryInfo(this);
        }

        /// <summary>
        /// Left empty, so base initialization of a new component does not run for cells.
        /// </summary>
        public override void InitializeNewComponentCore() {
        }


        protected override SelectionRules GetSelectionRulesCore() {
            return SelectionRules.AllSizeable;
        }

        protected override InplaceTextEditorBase GetInplaceEditor(string text, bool selectAll) {
            return new InplaceCrossTabCellEditor(fDesignerHost, CrossTabCell, text, selectAll);
        }

        /// <summary>
        /// When several cells of the same cross tab are selected, only the primary selection
        /// performs the resize. Every other selected cell returns early, so the resize is driven
        /// from a single cell. A pressed modifier key switches from UpdateWidthHeight to
        /// UpdateOtherSize. The factory may return several resizers, and each is applied in turn.
        /// </summary>
        public override void SetBounds(RectangleF rect) {
            var crossTab = CrossTabCell.CrossTab;
            var selectedCells = selectionService.GetSelectedComponents().OfType<XRCrossTabCell>();
            if(selectionService.PrimarySelection != CrossTabCell && selectedCells.Count(x => x.CrossTab == crossTab) > 1) {
                return;
            }
            var resizeBehaviour = IsModifierKeysPressed ? ResizeBehaviour.UpdateOtherSize : ResizeBehaviour.UpdateWidthHeight;

            var resizers = XRCrossTabCellResizerFactory.Instance.Create(CrossTabCell, rect, changeService, resizeBehaviour);
            foreach(var resizer in resizers) {
                resizer.Update();
            }
        }

        /// <summary>
        /// Size is left as the resizers set it, with no base correction applied.
        /// </summary>
        protected override void CorrectControlSize() { }

        protected override XRControl FindParent() {
            return null;
        }

        protected override void RegisterActionLists(DesignerActionListCollection list) {
            list.Add(new XRCrossTabCellDesignerActionList(this));
            list.Add(new XRCrossTabCellDesignerActionList2(this));
        }

        /// <summary>
        /// Designer-side properties are added only where the cell supports them. For example, the
        /// sort and grouping properties appear only when IsGroupSortSupported is true, while the
        /// two index properties are added for every cell. Text and TextFormatString stay in the
        /// dictionary but are hidden from browsing when unsupported.
        /// </summary>
        protected override void PreFilterProperties(IDictionary properties) {
            base.PreFilterProperties(properties);

            if(CrossTabCell.IsFieldNameSupported()) {
                AddProperty(properties, nameof(FieldName), typeof(CrossTabDataField));
            }

            if(CrossTabCell.IsGroupSortSupported()) {
                AddProperty(properties, nameof(SortOrder), typeof(CrossTabGroupFieldBase));
                AddProperty(properties, nameof(GroupInterval), typeof(CrossTabGroupFieldBase));
                AddProperty(properties, nameof(GroupIntervalNumericRange), typeof(CrossTabGroupFieldBase));
                AddProperty(properties, nameof(SortBySummaryInfo), typeof(CrossTabGroupFieldBase), new ReadOnlyAttribute(false));
            }

            if(CrossTabCell.IsDataCell()) {
                AddProperty(properties, nameof(SummaryDisplayType), typeof(CrossTabDataField));
                AddProperty(properties, nameof(SummaryType), typeof(CrossTabDataField));
            }

            AddProperty(properties, nameof(ColumnIndex_), typeof(XRCrossTabCellDesigner));
            AddProperty(properties, nameof(RowIndex_), typeof(XRCrossTabCellDesigner));

            if(!CrossTabCell.IsTextSupported()) {
                SetPropertyAttributes(properties, "Text", BrowsableAttribute.No);
            }
            if(!CrossTabCell.IsTextFormatStringSupported()) {
                SetPropertyAttributes(properties, "TextFormatString", BrowsableAttribute.No);
            }
        }

        /// <summary>
        /// Takes the attributes of the same-named property on the given type and merges in the
        /// extra attributes plus Hidden serialization visibility, so these proxy properties are not
        /// serialized. It then stores a descriptor for this designer's property under that name,
        /// replacing any existing entry.
        /// </summary>
        void AddProperty(IDictionary properties, string name, Type type, params Attribute[] attributes) {
            attributes = attributes.Union(
                new[] { new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden) }
            ).ToArray();

            var attrs = GetAttributes(TypeDescriptor.GetProperties(type)[name], attributes);
            properties[name] = PropInfoAccessor.CreateProperty(typeof(XRCrossTabCellDesigner), name, attrs);
        }

        /// <summary>
        /// Swaps in a copy of the descriptor that carries the extra attributes. Does nothing when
        /// the property is not in the dictionary.
        /// </summary>
        static void SetPropertyAttributes(IDictionary properties, string propertyName, params Attribute[] attributes) {
            var oldProperty = properties[propertyName] as PropertyDescriptor;
            if(oldProperty != null) {
                properties[propertyName] = TypeDescriptor.CreateProperty(oldProperty.ComponentType, oldProperty, attributes);
            }
        }

        /// <summary>
        /// Found by name through the ComponentModel Reset and ShouldSerialize convention for
        /// SortBySummaryInfo.
        /// </summary>
        void ResetSortBySummaryInfo() {
            ModifyField(GroupField, x => x.SortBySummaryInfo.Reset());
        }

        /// <summary>
        /// True only when a group field exists and its summary info reports that it should be
        /// serialized.
        /// </summary>
        bool ShouldSerializeSortBySummaryInfo() {
            return GroupField?.SortBySummaryInfo?.ShouldSerialize() == true;
        }

        /// <summary>
        /// A null field is ignored. Otherwise the cross tab is announced as changing and then
        /// changed, with the field's collection as the member name, around the action. Change
        /// tracking therefore sees the cross tab as the modified component, not the field.
        /// </summary>
        void ModifyField<T>(T field, Action<T> action) where T : CrossTabFieldBase {
            if(field != null) {
                var collectionName = field.CollectionKind.ToCollectionName();
                RaiseComponentChanging(CrossTab, collectionName);
                action(field);
                RaiseComponentChanged(CrossTab, collectionName, null, null);
            }
        }

        /// <summary>
        /// Appends the display names and values of the two index properties, joined by the current
        /// UI culture's list separator. For example, with column 2, row 1 and a comma separator,
        /// the suffix reads " {column name}: 2, {row name}: 1". Any exception while building the
        /// suffix leaves the base status unchanged.
        /// </summary>
        public override string GetStatus() {
            string result = base.GetStatus();
            try {
                var properties = TypeDescriptor.GetProperties(CrossTabCell);
                string columnIndex = properties[nameof(ColumnIndex_)].DisplayName;
                string rowIndex = properties[nameof(RowIndex_)].DisplayName;
                char listSeparator = CultureInfoExtensions.GetListSeparator(System.Globalization.CultureInfo.CurrentUICulture);
                result += string.Format(" {0}: {1}{2} {3}: {4}", columnIndex, CrossTabCell.ColumnIndex, listSeparator, rowIndex, CrossTabCell.RowIndex);
            } catch {
            }
            return result;
        }
    }
}
