/*
 * Serves as the view for editing one report parameter: it exposes its editors' values through
 * IParameterEditorView and turns user changes to type, multi-value, null, select-all and value
 * source into plain events, which a subscriber handles. The name field is checked by raising
 * ValidateName. Subscribers reject a name by throwing. designerHost stays null until Initialize is
 * called, and SetEditType and the expression button both pass it on. Changing the value source
 * also switches the navigation frame to the matching settings page. On load, the caption columns
 * of this control and its three settings controls are widened to one shared width.
 */
using System;
using System.Collections.Generic;
using Tuple = System.Tuple;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraBars.Navigation;

namespace DevExpress.XtraReports.Design.ParameterEditor {
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ParameterEditorContentControl : XtraUserControl, IParameterEditorView {
        /// <summary>
        /// Combines three checks: the outcome of the last name validation, the range settings
        /// control's own state, and the static list's lookup values. The lookup check runs only
        /// when the value source is StaticList; for any other source the || short-circuits and
        /// skips it.
        /// </summary>
        internal bool IsValid { get { return isValidParameterName && parameterEditorRangeSettingsControl.IsValid && (ValueSource != ValueSourceSettingsType.StaticList || parameterEditorStaticListSettingsControl.ValidateLookUpValues()); } }
        IDesignerHost designerHost = null;
        /// <summary>
        /// Starts true, so a name that was never validated counts as valid. Only teName_Validating
        /// changes it.
        /// </summary>
        bool isValidParameterName = true;
        /// <summary>
        /// A subscriber rejects the current name by throwing. The exception message becomes the
        /// text box's error text.
        /// </summary>
        public event EventHandler ValidateName;
        public event EventHandler TypeChanged;
        public event EventHandler AllowMultipleValuesChanged;
        public event EventHandler AllowNullValueChanged;
        public event EventHandler SelectAllValuesChanged;
        public event EventHandler ValueSourceChanged;

        public ParameterEditorContentControl() : base() {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the host and hands it to the dynamic list and range settings controls; the static
        /// list control is not given one here.
        /// </summary>
        public virtual void Initialize(IDesignerHost designerHost) {
            this.designerHost = designerHost;
            this.parameterEditorDynamicListSettingsControl.Initialize(designerHost);
            this.parameterEditorRangeSettingsControl.Initialize(designerHost);
        }
        protected virtual string ParameterName { get { return teName.Text; } set { teName.Text = value; } }
        protected virtual string Description { get { return teDescription.Text; } set { teDescription.Text = value; } }
        /// <summary>
        /// The getter yields null when nothing is selected. The setter compares each EditItem
        /// against the Type passed in through EditItem's Equals. If nothing matches, it falls back
        /// to the first item, or null for an empty list. For example, setting a type missing from
        /// PopulateTypes' dictionary selects the first listed type.
        /// </summary>
        protected virtual Type Type { get { return (cbeType.EditValue as EditItem<Type>)?.Value; } set { foreach(EditItem<Type> item in cbeType.Properties.Items) { if(item.Equals(value)) { cbeType.EditValue = item; return; } } cbeType.EditValue = cbeType.Properties.Items.OfType<EditItem<Type>>().FirstOrDefault(); } }
        protected virtual object DefaultValue { get { return defaultValueEditor.EditValue; } set { defaultValueEditor.EditValue = value; } }
        protected virtual string DefaultValueExpression { get { return defaultValueExpressionEditor.Text; } set { defaultValueExpressionEditor.Text = value; } }
        protected virtual bool ShowInParametersPanel { get { return ceVisible.Checked; } set { ceVisible.Checked = value; } }
        protected virtual bool AllowMultipleValues { get { return ceAllowMultiple.Checked; } set { ceAllowMultiple.Checked = value; } }
        protected virtual bool SelectAllValues { get { return ceSelectAll.Checked; } set { ceSelectAll.Checked = value; } }
        protected virtual bool AllowNullValue { get { return ceAllowNull.Checked; } set { ceAllowNull.Checked = value; } }
        /// <summary>
        /// The getter maps "no selection" to None. Unlike Type, the setter leaves the current
        /// selection untouched when no item matches the value.
        /// </summary>
        protected virtual ValueSourceSettingsType ValueSource { get { return cbeValueSource.EditValue == null ? ValueSourceSettingsType.None : (cbeValueSource.EditValue as EditItem<ValueSourceSettingsType>).Value; } set { foreach(EditItem<ValueSourceSettingsType> item in cbeValueSource.Properties.Items) { if(item.Equals(value)) { cbeValueSource.EditValue = item; return; } } } }
        protected IParameterEditorDynamicListSettingsView DynamicListSettings { get { return parameterEditorDynamicListSettingsControl; } }
        protected IParameterEditorStaticListSettingsView StaticListSettings { get { return parameterEditorStaticListSettingsControl; } }
        protected IParameterEditorRangeSettingsView RangeSettings { get { return parameterEditorRangeSettingsControl; } }
        protected virtual void EnableTypeChanging(bool enable) { this.cbeType.Enabled = enable; }
        protected virtual void EnableAllowMultipleValues(bool enable) { this.ceAllowMultiple.Enabled = enable; }
        protected virtual void EnableAllowNullValue(bool enable) { this.ceAllowNull.Enabled = enable; }
        protected virtual void EnableSelectAllValues(bool enable) { this.ceSelectAll.Enabled = enable; }
        protected virtual void EnableDefaultValue(bool enable) { this.defaultValueEditor.Enabled = enable; }
        protected virtual void EnableDefaultValueExpression(bool enable) { this.defaultValueExpressionEditor.Enabled = enable; }
        /// <summary>
        /// Clears first, so repeated calls replace the list rather than append to it. Items appear
        /// in the dictionary's enumeration order, and each item pairs a type with its display text.
        /// </summary>
        protected virtual void PopulateTypes(Dictionary<Type, string> availableTypes) {
            cbeType.Properties.Items.Clear();
            foreach(var item in availableTypes)
                cbeType.Properties.Items.Add(new EditItem<Type>(item.Key, item.Value));
        }
        protected virtual void PopulateValueSourceTypes(Dictionary<ValueSourceSettingsType, string> availableTypes) {
            cbeValueSource.Properties.Items.Clear();
            foreach(var item in availableTypes)
                cbeValueSource.Properties.Items.Add(new EditItem<ValueSourceSettingsType>(item.Key, item.Value));
        }
        /// <summary>
        /// The explicit interface members only forward to the protected virtual members, so a
        /// derived control can change behaviour by overriding those without touching the interface
        /// mapping.
        /// </summary>
        string IParameterEditorView.Name { get { return ParameterName; } set { ParameterName = value; } }
        string IParameterEditorView.Description { get { return Description; } set { Description = value; } }
        Type IParameterEditorView.Type { get { return Type; } set { Type = value; } }
        object IParameterEditorView.DefaultValue { get { return DefaultValue; } set { DefaultValue = value; } }
        string IParameterEditorView.DefaultValueExpression { get { return DefaultValueExpression; } set { DefaultValueExpression = value; } }
        bool IParameterEditorView.ShowInParametersPanel { get { return ShowInParametersPanel; } set { ShowInParametersPanel = value; } }
        bool IParameterEditorView.AllowMultipleValues { get { return AllowMultipleValues; } set { AllowMultipleValues = value; } }
        bool IParameterEditorView.SelectAllValues { get { return SelectAllValues; } set { SelectAllValues = value; } }
        bool IParameterEditorView.AllowNullValue { get { return AllowNullValue; } set { AllowNullValue = value; } }
        ValueSourceSettingsType IParameterEditorView.ValueSource { get { return ValueSource; } set { ValueSource = value; } }
        IParameterEditorDynamicListSettingsView IParameterEditorView.DynamicListSettings { get { return this.DynamicListSettings; } }
        IParameterEditorStaticListSettingsView IParameterEditorView.StaticListSettings { get { return this.StaticListSettings; } }
        IParameterEditorRangeSettingsView IParameterEditorView.RangeSettings { get { return this.RangeSettings; } }
        void IParameterEditorView.EnableTypeChanging(bool enable) { this.EnableTypeChanging(enable); }
        void IParameterEditorView.EnableAllowMultipleValues(bool enable) { this.EnableAllowMultipleValues(enable); }
        void IParameterEditorView.EnableAllowNullValue(bool enable) { this.EnableAllowNullValue(enable); }
        void IParameterEditorView.EnableSelectAllValues(bool enable) { this.EnableSelectAllValues(enable); }
        void IParameterEditorView.EnableDefaultValue(bool enable) { this.EnableDefaultValue(enable); }
        void IParameterEditorView.EnableDefaultValueExpression(bool enable) { this.EnableDefaultValueExpression(enable); }
        void IParameterEditorView.PopulateTypes(Dictionary<Type, string> availableTypes) { this.PopulateTypes(availableTypes); }
        void IParameterEditorView.PopulateValueSourceTypes(Dictionary<ValueSourceSettingsType, string> availableTypes) { this.PopulateValueSourceTypes(availableTypes); }
        /// <summary>
        /// Builds an editor suited to the type, or a plain BaseEdit when type is null, and swaps it
        /// into the old editor's table cell. The old value is not carried over, so DefaultValue
        /// must be set again afterwards.
        /// </summary>
        void IParameterEditorView.SetEditType(Type type, bool multiValue, bool allowNull) {
            BaseEdit defaultValueEditor = type != null ? ParameterEditorHelper.CreateEditorByType(type, multiValue, allowNull, this.designerHost) : new BaseEdit();
            tablePanel1.SuspendLayout();
            // The cell is read while the old editor is still in the panel, because it is removed
            // just below.
            int column = tablePanel1.GetColumn(this.defaultValueEditor);
            int row = tablePanel1.GetRow(this.defaultValueEditor);
            tablePanel1.Controls.Remove(this.defaultValueEditor);
            // Name, margin, tab index and enabled state are copied so that tab order and any
            // earlier EnableDefaultValue call survive the swap.
            defaultValueEditor.Name = this.defaultValueEditor.Name;
            defaultValueEditor.Margin = this.defaultValueEditor.Margin;
            defaultValueEditor.TabIndex = this.defaultValueEditor.TabIndex;
            defaultValueEditor.Enabled = this.defaultValueEditor.Enabled;
            // The old editor is disposed and the field replaced, so later DefaultValue reads and
            // writes go to the new editor.
            this.defaultValueEditor.Dispose();
            this.defaultValueEditor = defaultValueEditor;
            tablePanel1.Controls.Add(this.defaultValueEditor);
            tablePanel1.SetColumn(this.defaultValueEditor, column);
            tablePanel1.SetRow(this.defaultValueEditor, row);
            this.defaultValueEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.ResumeLayout();
        }
        /// <summary>
        /// Opens the expression editor for a fresh Parameter, not the one being edited, with
        /// settings built from the currently selected Type. It starts from the current expression
        /// text, and the text returned by Run replaces it.
        /// </summary>
        private void defaultValueExpressionEditor_ButtonClick(object sender, ButtonPressedEventArgs e) {
            Parameter parameter = new Parameter();
            var bootstrappter = new ReportParameterExpressionEditorBootstrapper(new ParameterExpressionEditorDescriptor(parameter), designerHost, ExpressionEditorSettings.CreateForParameterExpression(this.Type));
            var runner = new ExpressionEditorRunner(bootstrappter);
            this.DefaultValueExpression = runner.Run(this.DefaultValueExpression);
        }
        /// <summary>
        /// Enter also triggers this handler, because the designer sets ValidateOnEnterKey.
        /// </summary>
        private void teName_Validating(object sender, CancelEventArgs e) {
            TextEdit teSender = sender as TextEdit;
            try {
                // With no subscriber, or when no subscriber throws, the name is accepted and any
                // earlier error text is cleared.
                if(ValidateName != null)
                    ValidateName(this, EventArgs.Empty);
                teSender.ErrorText = string.Empty;
                isValidParameterName = true;
            } catch(Exception ex) {
                teSender.ErrorText = ex.Message;
                // Cancelling the Validating event keeps focus in the name box. The stored flag
                // then makes IsValid false until a later validation succeeds.
                e.Cancel = true;
                isValidParameterName = false;
            }
        }
        /// <summary>
        /// This handler and the three below it relay editor changes as the control's own events,
        /// with this control as sender.
        /// </summary>
        private void cbeType_EditValueChanged(object sender, EventArgs e) {
            if(TypeChanged != null)
                TypeChanged(this, EventArgs.Empty);
        }
        private void ceAllowMultiple_CheckedChanged(object sender, EventArgs e) {
            if(AllowMultipleValuesChanged != null)
                AllowMultipleValuesChanged(this, EventArgs.Empty);
        }
        private void ceAllowNull_CheckedChanged(object sender, EventArgs e) {
            if(AllowNullValueChanged != null)
                AllowNullValueChanged(this, EventArgs.Empty);
        }
        private void ceSelectAll_CheckedChanged(object sender, EventArgs e) {
            if(SelectAllValuesChanged != null)
                SelectAllValuesChanged(this, EventArgs.Empty);
        }
        private void cbeValueSource_EditValueChanged(object sender, EventArgs e) {
            if(ValueSourceChanged != null)
                ValueSourceChanged(this, EventArgs.Empty);
            // The page switch happens after subscribers have run, so it uses whatever ValueSource
            // holds by then. When the source maps to no page, SelectedPage is set to null.
            navigationFrame1.SelectedPage = GetValueSourceSettingsPage(ValueSource);
        }
        /// <summary>
        /// Maps each list or range source to the page that holds its settings control. None and any
        /// other value fall through to null.
        /// </summary>
        INavigationPage GetValueSourceSettingsPage(ValueSourceSettingsType settingsType) {
            switch(settingsType) {
                case ValueSourceSettingsType.DynamicList:
                    return dynamicListSettingsPage;
                case ValueSourceSettingsType.StaticList:
                    return staticListSettingsPage;
                case ValueSourceSettingsType.StaticRange:
                    return rangeSettingsPage;
            }
            return null;
        }
        /// <summary>
        /// Runs after InitializeComponent has applied the resource captions, so label widths are
        /// measured against their final text.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            UpdateLayout();
        }
        /// <summary>
        /// Collects (column, best width) pairs from this control and the three settings controls
        /// and takes the widest. That one width is applied to every listed column so all caption
        /// columns line up. For example, best widths of 90, 120 and 110 give 120 for all of them.
        /// The sequence is never empty, because GetCaptionColumnBestWidths always yields two
        /// entries, so Max cannot fail.
        /// </summary>
        void UpdateLayout() {
            var columnBestWidths = GetCaptionColumnBestWidths()
                .Concat(parameterEditorDynamicListSettingsControl.GetCaptionColumnBestWidths())
                .Concat(parameterEditorStaticListSettingsControl.GetCaptionColumnBestWidths())
                .Concat(parameterEditorRangeSettingsControl.GetCaptionColumnBestWidths())
            ;
            var maxBestWidth = columnBestWidths.Max(x => x.Item2);
            // The measured width is in scaled pixels. It is converted back to unscaled units with
            // the panel's horizontal scale factor before being stored.
            var bestWidth = ScaleUtils.DeScaleHorizontal(maxBestWidth, ((IXtraLayoutPanel)tablePanel1).ScaleFactorSz.Width);
            // columnBestWidths is a lazy query, so enumerating it here runs the iterators a second
            // time after Max.
            TablePanelExtensions.SetBestWidth(columnBestWidths.Select(x => x.Item1), bestWidth);
        }
        /// <summary>
        /// Yields two entries. The first is column 0 with the best width of the five left-hand
        /// captions. The second is column 3 with the width of the value-source caption alone.
        /// </summary>
        internal IEnumerable<Tuple<TablePanelColumn, int>> GetCaptionColumnBestWidths() {
            yield return Tuple.Create(tablePanel1.ColumnOf(labelControl1),
                TablePanelExtensions.GetColumnBestWidth(
                    // Captions
                    labelControl1,
                    labelControl2,
                    labelControl3,
                    labelControl4,
                    labelControl5
                ));
            yield return Tuple.Create(tablePanel1.ColumnOf(labelControl6),
                TablePanelExtensions.GetColumnBestWidth(
                    // Captions
                    labelControl6
                ));
        }
    }
}
