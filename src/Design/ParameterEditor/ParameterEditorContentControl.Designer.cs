namespace DevExpress.XtraReports.Design.ParameterEditor {
    partial class ParameterEditorContentControl {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.TextEdit teDescription;
        private DevExpress.XtraEditors.CheckEdit ceVisible;
        private DevExpress.XtraEditors.CheckEdit ceAllowMultiple;
        private DevExpress.XtraEditors.CheckEdit ceAllowNull;
        private DevExpress.XtraEditors.ComboBoxEdit cbeType;
        private DevExpress.XtraEditors.BaseEdit defaultValueEditor;
        private DevExpress.XtraEditors.ButtonEdit defaultValueExpressionEditor;
        private DevExpress.XtraEditors.ComboBoxEdit cbeValueSource;
        private ParameterEditorDynamicListSettingsControl parameterEditorDynamicListSettingsControl;
        private ParameterEditorStaticListSettingsControl parameterEditorStaticListSettingsControl;
        private ParameterEditorRangeSettingsControl parameterEditorRangeSettingsControl;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.CheckEdit ceSelectAll;
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationFrame1;
        private DevExpress.XtraBars.Navigation.NavigationPage dynamicListSettingsPage;
        private DevExpress.XtraBars.Navigation.NavigationPage staticListSettingsPage;
        private DevExpress.XtraBars.Navigation.NavigationPage rangeSettingsPage;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterEditorContentControl));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.teDescription = new DevExpress.XtraEditors.TextEdit();
            this.ceVisible = new DevExpress.XtraEditors.CheckEdit();
            this.ceAllowMultiple = new DevExpress.XtraEditors.CheckEdit();
            this.ceAllowNull = new DevExpress.XtraEditors.CheckEdit();
            this.cbeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.defaultValueEditor = new DevExpress.XtraEditors.BaseEdit();
            this.cbeValueSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.ceSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.navigationFrame1 = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.dynamicListSettingsPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.parameterEditorDynamicListSettingsControl = new DevExpress.XtraReports.Design.ParameterEditor.ParameterEditorDynamicListSettingsControl();
            this.staticListSettingsPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.parameterEditorStaticListSettingsControl = new DevExpress.XtraReports.Design.ParameterEditor.ParameterEditorStaticListSettingsControl();
            this.rangeSettingsPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.parameterEditorRangeSettingsControl = new DevExpress.XtraReports.Design.ParameterEditor.ParameterEditorRangeSettingsControl();
            this.defaultValueExpressionEditor = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowMultiple.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowNull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultValueEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeValueSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame1)).BeginInit();
            this.navigationFrame1.SuspendLayout();
            this.dynamicListSettingsPage.SuspendLayout();
            this.staticListSettingsPage.SuspendLayout();
            this.rangeSettingsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultValueExpressionEditor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 0);
            // 
            // labelControl2
            // 
            this.tablePanel1.SetColumn(this.labelControl2, 0);
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.tablePanel1.SetRow(this.labelControl2, 1);
            // 
            // labelControl3
            // 
            this.tablePanel1.SetColumn(this.labelControl3, 0);
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.tablePanel1.SetRow(this.labelControl3, 2);
            // 
            // labelControl4
            // 
            this.tablePanel1.SetColumn(this.labelControl4, 0);
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.tablePanel1.SetRow(this.labelControl4, 7);
            // 
            // labelControl5
            // 
            this.tablePanel1.SetColumn(this.labelControl5, 0);
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.tablePanel1.SetRow(this.labelControl5, 8);
            // 
            // labelControl6
            // 
            this.tablePanel1.SetColumn(this.labelControl6, 3);
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            this.tablePanel1.SetRow(this.labelControl6, 0);
            // 
            // teName
            // 
            this.tablePanel1.SetColumn(this.teName, 1);
            resources.ApplyResources(this.teName, "teName");
            this.teName.Name = "teName";
            this.teName.Properties.ValidateOnEnterKey = true;
            this.tablePanel1.SetRow(this.teName, 0);
            this.teName.Validating += new System.ComponentModel.CancelEventHandler(this.teName_Validating);
            // 
            // teDescription
            // 
            this.tablePanel1.SetColumn(this.teDescription, 1);
            resources.ApplyResources(this.teDescription, "teDescription");
            this.teDescription.Name = "teDescription";
            this.tablePanel1.SetRow(this.teDescription, 1);
            // 
            // ceVisible
            // 
            this.tablePanel1.SetColumn(this.ceVisible, 1);
            resources.ApplyResources(this.ceVisible, "ceVisible");
            this.ceVisible.Name = "ceVisible";
            this.ceVisible.Properties.Caption = resources.GetString("ceVisible.Properties.Caption");
            this.tablePanel1.SetRow(this.ceVisible, 3);
            // 
            // ceAllowMultiple
            // 
            this.tablePanel1.SetColumn(this.ceAllowMultiple, 1);
            resources.ApplyResources(this.ceAllowMultiple, "ceAllowMultiple");
            this.ceAllowMultiple.Name = "ceAllowMultiple";
            this.ceAllowMultiple.Properties.Caption = resources.GetString("ceAllowMultiple.Properties.Caption");
            this.tablePanel1.SetRow(this.ceAllowMultiple, 5);
            this.ceAllowMultiple.CheckedChanged += new System.EventHandler(this.ceAllowMultiple_CheckedChanged);
            // 
            // ceAllowNull
            // 
            this.tablePanel1.SetColumn(this.ceAllowNull, 1);
            resources.ApplyResources(this.ceAllowNull, "ceAllowNull");
            this.ceAllowNull.Name = "ceAllowNull";
            this.ceAllowNull.Properties.Caption = resources.GetString("ceAllowNull.Properties.Caption");
            this.tablePanel1.SetRow(this.ceAllowNull, 4);
            this.ceAllowNull.CheckedChanged += new System.EventHandler(this.ceAllowNull_CheckedChanged);
            // 
            // cbeType
            // 
            this.tablePanel1.SetColumn(this.cbeType, 1);
            resources.ApplyResources(this.cbeType, "cbeType");
            this.cbeType.Name = "cbeType";
            this.cbeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeType.Properties.Buttons"))))});
            this.cbeType.Properties.DropDownRows = 10;
            this.cbeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.tablePanel1.SetRow(this.cbeType, 2);
            this.cbeType.EditValueChanged += new System.EventHandler(this.cbeType_EditValueChanged);
            // 
            // defaultValueEditor
            // 
            this.tablePanel1.SetColumn(this.defaultValueEditor, 1);
            resources.ApplyResources(this.defaultValueEditor, "defaultValueEditor");
            this.defaultValueEditor.Name = "defaultValueEditor";
            this.tablePanel1.SetRow(this.defaultValueEditor, 7);
            // 
            // cbeValueSource
            // 
            this.tablePanel1.SetColumn(this.cbeValueSource, 4);
            resources.ApplyResources(this.cbeValueSource, "cbeValueSource");
            this.cbeValueSource.Name = "cbeValueSource";
            this.cbeValueSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeValueSource.Properties.Buttons"))))});
            this.cbeValueSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.tablePanel1.SetRow(this.cbeValueSource, 0);
            this.cbeValueSource.EditValueChanged += new System.EventHandler(this.cbeValueSource_EditValueChanged);
            // 
            // tablePanel1
            // 
            resources.ApplyResources(this.tablePanel1, "tablePanel1");
            this.tablePanel1.AutoTabOrder = false;
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 88F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 20F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 88F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F)});
            this.tablePanel1.Controls.Add(this.ceSelectAll);
            this.tablePanel1.Controls.Add(this.navigationFrame1);
            this.tablePanel1.Controls.Add(this.defaultValueExpressionEditor);
            this.tablePanel1.Controls.Add(this.cbeValueSource);
            this.tablePanel1.Controls.Add(this.defaultValueEditor);
            this.tablePanel1.Controls.Add(this.cbeType);
            this.tablePanel1.Controls.Add(this.ceAllowNull);
            this.tablePanel1.Controls.Add(this.ceAllowMultiple);
            this.tablePanel1.Controls.Add(this.ceVisible);
            this.tablePanel1.Controls.Add(this.teDescription);
            this.tablePanel1.Controls.Add(this.teName);
            this.tablePanel1.Controls.Add(this.labelControl6);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.Controls.Add(this.labelControl4);
            this.tablePanel1.Controls.Add(this.labelControl3);
            this.tablePanel1.Controls.Add(this.labelControl2);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // ceSelectAll
            // 
            this.tablePanel1.SetColumn(this.ceSelectAll, 1);
            resources.ApplyResources(this.ceSelectAll, "ceSelectAll");
            this.ceSelectAll.Name = "ceSelectAll";
            this.ceSelectAll.Properties.Caption = resources.GetString("ceSelectAll.Properties.Caption");
            this.tablePanel1.SetRow(this.ceSelectAll, 6);
            this.ceSelectAll.CheckedChanged += new System.EventHandler(this.ceSelectAll_CheckedChanged);
            // 
            // navigationFrame1
            // 
            this.tablePanel1.SetColumn(this.navigationFrame1, 3);
            this.tablePanel1.SetColumnSpan(this.navigationFrame1, 2);
            this.navigationFrame1.Controls.Add(this.dynamicListSettingsPage);
            this.navigationFrame1.Controls.Add(this.staticListSettingsPage);
            this.navigationFrame1.Controls.Add(this.rangeSettingsPage);
            resources.ApplyResources(this.navigationFrame1, "navigationFrame1");
            this.navigationFrame1.Name = "navigationFrame1";
            this.navigationFrame1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.dynamicListSettingsPage,
            this.staticListSettingsPage,
            this.rangeSettingsPage});
            this.tablePanel1.SetRow(this.navigationFrame1, 1);
            this.tablePanel1.SetRowSpan(this.navigationFrame1, 9);
            this.navigationFrame1.SelectedPage = this.dynamicListSettingsPage;
            this.navigationFrame1.TransitionAnimationProperties.FrameCount = 100;
            // 
            // dynamicListSettingsPage
            // 
            resources.ApplyResources(this.dynamicListSettingsPage, "dynamicListSettingsPage");
            this.dynamicListSettingsPage.Controls.Add(this.parameterEditorDynamicListSettingsControl);
            this.dynamicListSettingsPage.Name = "dynamicListSettingsPage";
            // 
            // parameterEditorDynamicListSettingsControl
            // 
            resources.ApplyResources(this.parameterEditorDynamicListSettingsControl, "parameterEditorDynamicListSettingsControl");
            this.parameterEditorDynamicListSettingsControl.DataMember = null;
            this.parameterEditorDynamicListSettingsControl.DataSource = null;
            this.parameterEditorDynamicListSettingsControl.DisplayMember = null;
            this.parameterEditorDynamicListSettingsControl.FilterString = null;
            this.parameterEditorDynamicListSettingsControl.Name = "parameterEditorDynamicListSettingsControl";
            this.parameterEditorDynamicListSettingsControl.SortMember = null;
            this.parameterEditorDynamicListSettingsControl.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.parameterEditorDynamicListSettingsControl.ValueMember = null;
            // 
            // staticListSettingsPage
            // 
            resources.ApplyResources(this.staticListSettingsPage, "staticListSettingsPage");
            this.staticListSettingsPage.Controls.Add(this.parameterEditorStaticListSettingsControl);
            this.staticListSettingsPage.Name = "staticListSettingsPage";
            // 
            // parameterEditorStaticListSettingsControl
            // 
            resources.ApplyResources(this.parameterEditorStaticListSettingsControl, "parameterEditorStaticListSettingsControl");
            this.parameterEditorStaticListSettingsControl.Name = "parameterEditorStaticListSettingsControl";
            // 
            // rangeSettingsPage
            // 
            resources.ApplyResources(this.rangeSettingsPage, "rangeSettingsPage");
            this.rangeSettingsPage.Controls.Add(this.parameterEditorRangeSettingsControl);
            this.rangeSettingsPage.Name = "rangeSettingsPage";
            // 
            // parameterEditorRangeSettingsControl
            // 
            resources.ApplyResources(this.parameterEditorRangeSettingsControl, "parameterEditorRangeSettingsControl");
            this.parameterEditorRangeSettingsControl.Name = "parameterEditorRangeSettingsControl";
            // 
            // defaultValueExpressionEditor
            // 
            this.tablePanel1.SetColumn(this.defaultValueExpressionEditor, 1);
            resources.ApplyResources(this.defaultValueExpressionEditor, "defaultValueExpressionEditor");
            this.defaultValueExpressionEditor.Name = "defaultValueExpressionEditor";
            this.defaultValueExpressionEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tablePanel1.SetRow(this.defaultValueExpressionEditor, 8);
            this.defaultValueExpressionEditor.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.defaultValueExpressionEditor_ButtonClick);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "ParameterEditorContentControl";
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowMultiple.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowNull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultValueEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeValueSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame1)).EndInit();
            this.navigationFrame1.ResumeLayout(false);
            this.dynamicListSettingsPage.ResumeLayout(false);
            this.dynamicListSettingsPage.PerformLayout();
            this.staticListSettingsPage.ResumeLayout(false);
            this.staticListSettingsPage.PerformLayout();
            this.rangeSettingsPage.ResumeLayout(false);
            this.rangeSettingsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultValueExpressionEditor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
