/*
 * Provides a designer panel for editing a parameter's dynamic list lookup settings: data source,
 * data member, value, display and sort members, filter string and sort order. Initialize must run
 * after construction; it binds each popup editor to a property descriptor of
 * DynamicListLookUpSettings, after the host's property filter service has had a chance to adjust
 * them. Each popup editor opens that property's UITypeEditor and also serves as the editor service
 * for it. The editor service hosts drop-down controls in a popup and pumps messages until the
 * popup closes. The control itself acts as the data container handed to those editors, so they see
 * its current DataSource and DataMember. Clearing the data source disables every dependent editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.Data.Design;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design.ParameterEditor {
    [ToolboxItem(false)]
    public class ParameterEditorDynamicListSettingsControl : XtraUserControl, IParameterEditorDynamicListSettingsView, IParameterEditorLookUpSettingsView, IDataContainer, DevExpress.Data.IDataContainerBase, DevExpress.Data.IDataContainerBase2 {

        /// <summary>
        /// Stays null until Initialize runs; while it is null, the display-text handlers leave the
        /// editors' default text unchanged.
        /// </summary>
        IDesignerHost designerHost;

        IContainer components;
        TablePanel tablePanel1;
        LabelControl labelControl7;
        LabelControl labelControl6;
        LabelControl labelControl5;
        LabelControl labelControl4;
        LabelControl labelControl3;
        LabelControl labelControl2;
        LabelControl labelControl1;
        CustomPopupContainerEdit sortMemberEdit;
        CustomPopupContainerEdit displayMemberEdit;
        CustomPopupContainerEdit valueMemberEdit;
        CustomPopupContainerEdit dataMemberEdit;
        CustomPopupContainerEdit dataSourceEdit;
        ButtonEdit filterStringEdit;
        ComboBoxEdit sortOrderEdit;

        /// <summary>
        /// Only builds the layout; the popup editors stay unbound until Initialize is called.
        /// </summary>
        public ParameterEditorDynamicListSettingsControl() {
            InitializeComponent();
        }

        /// <summary>
        /// The dictionary maps property names to descriptors so the filter service can replace or
        /// drop entries by name. The five names indexed below must still be present after
        /// filtering, or the indexer throws KeyNotFoundException.
        /// </summary>
        public void Initialize(IDesignerHost designerHost) {
            this.designerHost = designerHost;

            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(typeof(DynamicListLookUpSettings));
            Dictionary<string, PropertyDescriptor> dict = new Dictionary<string, PropertyDescriptor>(pdc.Count);
            foreach(PropertyDescriptor pd in pdc)
                dict[pd.Name] = pd;
            IPropertyFilterService propertyFilterService = designerHost.GetService<IPropertyFilterService>();
            if(propertyFilterService != null) {
                propertyFilterService.FilterProperties(dict, new DynamicListLookUpSettings());
            }
            // Every popup editor gets the designer host as its service provider and this control
            // as its data container, so type editors resolve members against the DataSource chosen
            // here.
            dataSourceEdit.Initialize(designerHost, this, dict["DataSource"]);
            dataMemberEdit.Initialize(designerHost, this, dict["DataMember"]);
            valueMemberEdit.Initialize(designerHost, this, dict["ValueMember"]);
            displayMemberEdit.Initialize(designerHost, this, dict["DisplayMember"]);
            sortMemberEdit.Initialize(designerHost, this, dict["SortMember"]);

            // Adds one combo item per ColumnSortOrder value, with its caption taken from the
            // enum's type converter.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(ColumnSortOrder));
            foreach(var item in Enum.GetValues(typeof(ColumnSortOrder)))
                sortOrderEdit.Properties.Items.Add(new EditItem<ColumnSortOrder>(
                    (ColumnSortOrder)item, converter.ConvertToString(new StubTypeDescriptorContext(), item)));
            // Must come after the items are added, because the setter only selects an existing
            // item; with an empty list it would leave the combo blank.
            SortOrder = ColumnSortOrder.None;
        }

        public object DataSource {
            get { return dataSourceEdit.EditValue; }
            set { dataSourceEdit.EditValue = value; }
        }

        public string DataMember {
            get { return dataMemberEdit.EditValue as string; }
            set { dataMemberEdit.EditValue = value; }
        }

        public string ValueMember {
            get { return valueMemberEdit.EditValue as string; }
            set { valueMemberEdit.EditValue = value; }
        }

        public string DisplayMember {
            get { return displayMemberEdit.EditValue as string; }
            set { displayMemberEdit.EditValue = value; }
        }

        public string FilterString {
            get { return filterStringEdit.EditValue as string; }
            set { filterStringEdit.EditValue = value; }
        }

        public string SortMember {
            get { return sortMemberEdit.EditValue as string; }
            set { sortMemberEdit.EditValue = value; }
        }

        /// <summary>
        /// A combo with nothing selected reads as None.
        /// </summary>
        public ColumnSortOrder SortOrder {
            get {
                return sortOrderEdit.EditValue == null
                    ? ColumnSortOrder.None : ((EditItem<ColumnSortOrder>)sortOrderEdit.EditValue).Value;
            }
            // Selects the first item whose Equals accepts the enum value. If no item matches, the
            // current selection is kept.
            set {
                foreach (EditItem<ColumnSortOrder> item in sortOrderEdit.Properties.Items)
                    if (item.Equals(value)) {
                        sortOrderEdit.EditValue = item;
                        return;
                    }
            }
        }

        /// <summary>
        /// Raised when the filter button is clicked; this control does not edit the filter itself,
        /// so a subscriber must open the filter editor and write FilterString back.
        /// </summary>
        public event EventHandler FilterStringEditorRequested;

        void dataSourceEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            e.DisplayText = new DataSourceConverter().ConvertToString(e.Value);
        }

        /// <summary>
        /// Formats through the converter of this control's own DataMember property, with this
        /// control as the context instance, so the text reflects the current DataSource.
        /// </summary>
        void dataMemberEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            if (designerHost != null) {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this)["DataMember"];
                var context = new TypeDescriptorContext(designerHost, property, this);
                e.DisplayText = property.Converter.ConvertToString(context, e.Value);
            }
        }

        /// <summary>
        /// A value that is not an EditItem is passed to the converter as null.
        /// </summary>
        void sortOrderEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            if(designerHost != null) {
                var context = new TypeDescriptorContext(designerHost, TypeDescriptor.GetProperties(this)["SortOrder"], this);
                e.DisplayText = new ColumnSortOrderTypeConverter().ConvertToString(context, (e.Value as EditItem<ColumnSortOrder>)?.Value);
            }
        }

        void filterStringEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
            FilterStringEditorRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs on every data source change, including assignments through the DataSource property.
        /// For example, setting DataSource to null disables all six dependent editors, and any
        /// non-null value enables them again.
        /// </summary>
        void dataSourceEdit_EditValueChanged(object sender, EventArgs e) {
            bool dataSourceIsNotNull = DataSource != null;
            dataMemberEdit.Enabled = dataSourceIsNotNull;
            valueMemberEdit.Enabled = dataSourceIsNotNull;
            displayMemberEdit.Enabled = dataSourceIsNotNull;
            filterStringEdit.Enabled = dataSourceIsNotNull;
            sortMemberEdit.Enabled = dataSourceIsNotNull;
            sortOrderEdit.Enabled = dataSourceIsNotNull;
        }

        #region IDataContainer
        /// <summary>
        /// This container never has a data adapter; the getter returns null and the setter discards
        /// its value.
        /// </summary>
        object IDataContainer.DataAdapter {
            get { return null; }
            set { }
        }
        /// <summary>
        /// The serializable and effective data source are both whatever dataSourceEdit currently
        /// holds.
        /// </summary>
        object IDataContainer.GetSerializableDataSource() {
            return DataSource;
        }
        object DevExpress.Data.IDataContainerBase2.GetEffectiveDataSource() {
            return DataSource;
        }
        string DevExpress.Data.IDataContainerBase2.GetEffectiveDataMember() {
            return DataMember;
        }
        #endregion


        #region For Unit Tests
        /// <summary>
        /// Yields exactly one pair: the table column that holds labelControl1 and the best width
        /// measured across all seven caption labels.
        /// </summary>
        internal IEnumerable<Tuple<TablePanelColumn, int>> GetCaptionColumnBestWidths() {
            var captions = new BaseControl[] { labelControl1, labelControl2, labelControl3,
                                 labelControl4, labelControl5, labelControl6, labelControl7 };
            yield return Tuple.Create(tablePanel1.ColumnOf(labelControl1), TablePanelExtensions.GetColumnBestWidth(captions));
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Uses seven fixed 26-pixel rows plus a relative filler row; column 0 holds the captions
        /// and column 1 the editors, in this order: data source, data member, value member, display
        /// member, filter, sort member, sort order.
        /// </summary>
        void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ParameterEditorDynamicListSettingsControl));
            this.tablePanel1 = new TablePanel();
            this.sortOrderEdit = new ComboBoxEdit();
            this.filterStringEdit = new ButtonEdit();
            this.sortMemberEdit = new CustomPopupContainerEdit();
            this.displayMemberEdit = new CustomPopupContainerEdit();
            this.valueMemberEdit = new CustomPopupContainerEdit();
            this.dataMemberEdit = new CustomPopupContainerEdit();
            this.dataSourceEdit = new CustomPopupContainerEdit();
            this.labelControl7 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            ((ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((ISupportInitialize)(this.sortOrderEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.filterStringEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            resources.ApplyResources(this.tablePanel1, "tablePanel1");
            this.tablePanel1.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(TablePanelEntityStyle.AutoSize, 88F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Controls.Add(this.sortOrderEdit);
            this.tablePanel1.Controls.Add(this.filterStringEdit);
            this.tablePanel1.Controls.Add(this.sortMemberEdit);
            this.tablePanel1.Controls.Add(this.displayMemberEdit);
            this.tablePanel1.Controls.Add(this.valueMemberEdit);
            this.tablePanel1.Controls.Add(this.dataMemberEdit);
            this.tablePanel1.Controls.Add(this.dataSourceEdit);
            this.tablePanel1.Controls.Add(this.labelControl7);
            this.tablePanel1.Controls.Add(this.labelControl6);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.Controls.Add(this.labelControl4);
            this.tablePanel1.Controls.Add(this.labelControl3);
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new TablePanelRow[] {
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Relative, 100F)});
            // 
            // sortOrderEdit
            // 
            this.tablePanel1.SetColumn(this.sortOrderEdit, 1);
            resources.ApplyResources(this.sortOrderEdit, "sortOrderEdit");
            this.sortOrderEdit.Name = "sortOrderEdit";
            this.sortOrderEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("sortOrderEdit.Properties.Buttons"))))});
            this.sortOrderEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.tablePanel1.SetRow(this.sortOrderEdit, 6);
            this.sortOrderEdit.CustomDisplayText += new CustomDisplayTextEventHandler(this.sortOrderEdit_CustomDisplayText);
            // 
            // filterStringEdit
            // 
            this.tablePanel1.SetColumn(this.filterStringEdit, 1);
            resources.ApplyResources(this.filterStringEdit, "filterStringEdit");
            this.filterStringEdit.Name = "filterStringEdit";
            this.filterStringEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.tablePanel1.SetRow(this.filterStringEdit, 4);
            this.filterStringEdit.ButtonClick += new ButtonPressedEventHandler(this.filterStringEdit_ButtonClick);
            // 
            // sortMemberEdit
            // 
            this.tablePanel1.SetColumn(this.sortMemberEdit, 1);
            resources.ApplyResources(this.sortMemberEdit, "sortMemberEdit");
            this.sortMemberEdit.Name = "sortMemberEdit";
            this.tablePanel1.SetRow(this.sortMemberEdit, 5);
            // 
            // displayMemberEdit
            // 
            this.tablePanel1.SetColumn(this.displayMemberEdit, 1);
            resources.ApplyResources(this.displayMemberEdit, "displayMemberEdit");
            this.displayMemberEdit.Name = "displayMemberEdit";
            this.tablePanel1.SetRow(this.displayMemberEdit, 3);
            // 
            // valueMemberEdit
            // 
            this.tablePanel1.SetColumn(this.valueMemberEdit, 1);
            resources.ApplyResources(this.valueMemberEdit, "valueMemberEdit");
            this.valueMemberEdit.Name = "valueMemberEdit";
            this.tablePanel1.SetRow(this.valueMemberEdit, 2);
            // 
            // dataMemberEdit
            // 
            this.tablePanel1.SetColumn(this.dataMemberEdit, 1);
            resources.ApplyResources(this.dataMemberEdit, "dataMemberEdit");
            this.dataMemberEdit.Name = "dataMemberEdit";
            this.tablePanel1.SetRow(this.dataMemberEdit, 1);
            this.dataMemberEdit.CustomDisplayText += new CustomDisplayTextEventHandler(this.dataMemberEdit_CustomDisplayText);
            // 
            // dataSourceEdit
            // 
            this.tablePanel1.SetColumn(this.dataSourceEdit, 1);
            resources.ApplyResources(this.dataSourceEdit, "dataSourceEdit");
            this.dataSourceEdit.Name = "dataSourceEdit";
            this.tablePanel1.SetRow(this.dataSourceEdit, 0);
            this.dataSourceEdit.EditValueChanged += new EventHandler(this.dataSourceEdit_EditValueChanged);
            this.dataSourceEdit.CustomDisplayText += new CustomDisplayTextEventHandler(this.dataSourceEdit_CustomDisplayText);
            // 
            // labelControl7
            // 
            this.tablePanel1.SetColumn(this.labelControl7, 0);
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            this.tablePanel1.SetRow(this.labelControl7, 6);
            // 
            // labelControl6
            // 
            this.tablePanel1.SetColumn(this.labelControl6, 0);
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            this.tablePanel1.SetRow(this.labelControl6, 5);
            // 
            // labelControl5
            // 
            this.tablePanel1.SetColumn(this.labelControl5, 0);
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.tablePanel1.SetRow(this.labelControl5, 4);
            // 
            // labelControl4
            // 
            this.tablePanel1.SetColumn(this.labelControl4, 0);
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.tablePanel1.SetRow(this.labelControl4, 3);
            // 
            // labelControl3
            // 
            this.tablePanel1.SetColumn(this.labelControl3, 0);
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.tablePanel1.SetRow(this.labelControl3, 2);
            // 
            // labelControl2
            // 
            this.tablePanel1.SetColumn(this.labelControl2, 0);
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.tablePanel1.SetRow(this.labelControl2, 1);
            // 
            // labelControl1
            // 
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 0);
            // 
            // ParameterEditorDynamicListSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "ParameterEditorDynamicListSettingsControl";
            ((ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((ISupportInitialize)(this.sortOrderEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.filterStringEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        /// <summary>
        /// The static constructor registers this repository item under the name that EditorTypeName
        /// returns, so the editor framework can resolve CustomPopupContainerEdit by name. The popup
        /// close button is hidden.
        /// </summary>
        class RepositoryItemCustomPopupContainerEdit : RepositoryItemPopupContainerEdit {
            static RepositoryItemCustomPopupContainerEdit() {
                EditorClassInfo editorClassInfo = new EditorClassInfo("CustomPopupContainerEdit", typeof(CustomPopupContainerEdit),
                    typeof(RepositoryItemCustomPopupContainerEdit), typeof(PopupContainerEditViewInfo),
                    new ButtonEditPainter(), false);
                EditorRegistrationInfo.Default.Editors.Add(editorClassInfo);
            }
            public override string EditorTypeName { get { return "CustomPopupContainerEdit"; } }
            public RepositoryItemCustomPopupContainerEdit() : base() {
                this.ShowPopupCloseButton = false;
            }
        }

        /// <summary>
        /// Delegates value editing to the bound property's UITypeEditor and, through
        /// IWindowsFormsEditorService, shows the type editor's drop-down control in its own popup.
        /// </summary>
        class CustomPopupContainerEdit : PopupContainerEdit, IServiceProvider, IWindowsFormsEditorService {
            IServiceProvider serviceProvider;
            IDataContainer dataContainer;
            PropertyDescriptor propertyDescriptor;

            PopupContainerControl popupControl;
            /// <summary>
            /// Keeps the message loop in DropDownControl running; OnPopupClosed and the finally
            /// block clear it.
            /// </summary>
            bool isRunning;

            public CustomPopupContainerEdit() {
                this.popupControl = new PopupContainerControl();
                this.popupControl.BorderStyle = BorderStyles.NoBorder;
                // Opening the popup by any route runs the property's type editor.
                Properties.QueryPopUp += OnQueryPopUp;
            }

            public override string EditorTypeName { get { return "CustomPopupContainerEdit"; } }

            public new RepositoryItemCustomPopupContainerEdit Properties {
                get { return (RepositoryItemCustomPopupContainerEdit)base.Properties; }
            }

            protected override RepositoryItem CreateRepositoryItemCore() {
                return new RepositoryItemCustomPopupContainerEdit();
            }

            #region editor impl
            /// <summary>
            /// Text typing is disabled when the property converter says its standard values are
            /// exclusive; otherwise free text is allowed. A null descriptor leaves the style
            /// unchanged.
            /// </summary>
            public void Initialize(IServiceProvider serviceProvider,
                IDataContainer dataContainer, PropertyDescriptor propertyDescriptor) {
                this.serviceProvider = serviceProvider;
                this.dataContainer = dataContainer;
                this.propertyDescriptor = propertyDescriptor;
                if (propertyDescriptor != null)
                {
                    var context = new TypeDescriptorContext(serviceProvider,
                        propertyDescriptor, dataContainer);
                    Properties.TextEditStyle = propertyDescriptor.Converter
                        .GetStandardValuesExclusive(context) ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
                }
            }

            /// <summary>
            /// When a descriptor is bound and no popup is open, the button runs the type editor
            /// instead of the default popup behaviour; with an open popup the base handling
            /// applies.
            /// </summary>
            protected override void OnPressButton(EditorButtonObjectInfoArgs buttonInfo) {
                if (propertyDescriptor != null && !IsPopupOpen) {
                    DropDownEditValue();
                    return;
                }
                base.OnPressButton(buttonInfo);
            }

            /// <summary>
            /// Runs the type editor but does not cancel the event.
            /// </summary>
            void OnQueryPopUp(Object sender, CancelEventArgs e) {
                if (propertyDescriptor != null) {
                    DropDownEditValue();
                }
            }

            /// <summary>
            /// Passes this editor as the provider, so the type editor gets its
            /// IWindowsFormsEditorService from here. A property without a UITypeEditor does
            /// nothing.
            /// </summary>
            void DropDownEditValue() {
                UITypeEditor editor = propertyDescriptor
                    .GetEditor(typeof(UITypeEditor)) as UITypeEditor;
                if (editor != null) {
                    var context = new TypeDescriptorContext(serviceProvider, propertyDescriptor, dataContainer);
                    try {
                        object value = EditValue;
                        object newValue = editor.EditValue(context, this, value);
                        // Compared by reference, so a returned value that is equal but a different
                        // instance still gets assigned and raises EditValueChanged.
                        if (newValue != value)
                            EditValue = newValue;
                    } catch (Exception ex) {
                        // Errors are shown through IUIService when the host provides one;
                        // otherwise they are swallowed.
                        if (serviceProvider?.GetService(typeof(IUIService)) is IUIService service)
                            service.ShowError(ex);
                    }
                }
            }
            #endregion

            /// <summary>
            /// Answers only the editor service itself and forwards every other request to the
            /// designer host's provider, which may be null before Initialize.
            /// </summary>
            object IServiceProvider.GetService(Type serviceType) {
                return serviceType == typeof(IWindowsFormsEditorService) ? this : serviceProvider?.GetService(serviceType);
            }

            /// <summary>
            /// Blocks until the popup closes, because type editors expect DropDownControl to return
            /// only after the user finishes. QueryPopUp is unhooked first so that ShowPopup does
            /// not run the type editor again. The finally block restores the handler and detaches
            /// the popup control.
            /// </summary>
            void IWindowsFormsEditorService.DropDownControl(Control control) {
                try {
                    isRunning = true;
                    Properties.PopupControl = popupControl;
                    popupControl.Size = control.Size;
                    control.Dock = DockStyle.Fill;
                    popupControl.Controls.Clear();
                    popupControl.Controls.Add(control);
                    control.Focus();
                    Properties.QueryPopUp -= OnQueryPopUp;
                    this.ShowPopup();
                    // WaitMessage sleeps until input arrives, and DoEvents then processes it;
                    // together they keep the UI responsive while the loop waits for OnPopupClosed
                    // to clear the flag.
                    while (isRunning) {
                        Win32.WaitMessage();
                        Application.DoEvents();
                    }
                } finally {
                    Properties.PopupControl = null;
                    Properties.QueryPopUp += OnQueryPopUp;
                    isRunning = false;
                }

            }

            /// <summary>
            /// Closing the popup reaches OnPopupClosed, which ends the waiting loop in
            /// DropDownControl.
            /// </summary>
            void IWindowsFormsEditorService.CloseDropDown() {
                ClosePopup();
            }

            protected override void OnPopupClosed(PopupCloseMode closeMode) {
                base.OnPopupClosed(closeMode);
                isRunning = false;
            }

            /// <summary>
            /// Does not show the form; the caller always receives DialogResult.None.
            /// </summary>
            DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog) {
                return DialogResult.None;
            }
        }
    }
}
