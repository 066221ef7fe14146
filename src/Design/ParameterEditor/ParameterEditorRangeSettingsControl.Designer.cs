using DevExpress.Data;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.ParameterEditor {
    partial class ParameterEditorRangeSettingsControl {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterEditorRangeSettingsControl));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.endGroup = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.endValueEdit = new DevExpress.XtraEditors.BaseEdit();
            this.endNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.endExpressionEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.startGroup = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.startExpressionEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.startValueEdit = new DevExpress.XtraEditors.BaseEdit();
            this.startNameEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endGroup)).BeginInit();
            this.endGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endValueEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endExpressionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startGroup)).BeginInit();
            this.startGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startExpressionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startValueEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startNameEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            resources.ApplyResources(this.tablePanel1, "tablePanel1");
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Controls.Add(this.endGroup);
            this.tablePanel1.Controls.Add(this.startGroup);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 9F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // endGroup
            // 
            resources.ApplyResources(this.endGroup, "endGroup");
            this.tablePanel1.SetColumn(this.endGroup, 0);
            this.endGroup.Controls.Add(this.tablePanel3);
            this.endGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.endGroup.Name = "endGroup";
            this.tablePanel1.SetRow(this.endGroup, 2);
            // 
            // tablePanel3
            // 
            resources.ApplyResources(this.tablePanel3, "tablePanel3");
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 88F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel3.Controls.Add(this.labelControl6);
            this.tablePanel3.Controls.Add(this.labelControl5);
            this.tablePanel3.Controls.Add(this.labelControl4);
            this.tablePanel3.Controls.Add(this.endValueEdit);
            this.tablePanel3.Controls.Add(this.endNameEdit);
            this.tablePanel3.Controls.Add(this.endExpressionEdit);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            // 
            // labelControl6
            // 
            this.tablePanel3.SetColumn(this.labelControl6, 0);
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            this.tablePanel3.SetRow(this.labelControl6, 2);
            // 
            // labelControl5
            // 
            this.tablePanel3.SetColumn(this.labelControl5, 0);
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.tablePanel3.SetRow(this.labelControl5, 1);
            // 
            // labelControl4
            // 
            this.tablePanel3.SetColumn(this.labelControl4, 0);
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.tablePanel3.SetRow(this.labelControl4, 0);
            // 
            // endValueEdit
            // 
            this.tablePanel3.SetColumn(this.endValueEdit, 1);
            resources.ApplyResources(this.endValueEdit, "endValueEdit");
            this.endValueEdit.Name = "endValueEdit";
            this.tablePanel3.SetRow(this.endValueEdit, 1);
            // 
            // endNameEdit
            // 
            this.tablePanel3.SetColumn(this.endNameEdit, 1);
            resources.ApplyResources(this.endNameEdit, "endNameEdit");
            this.endNameEdit.Name = "endNameEdit";
            this.tablePanel3.SetRow(this.endNameEdit, 0);
            this.endNameEdit.Validating += new System.ComponentModel.CancelEventHandler(this.endNameEdit_Validating);
            // 
            // endExpressionEdit
            // 
            this.tablePanel3.SetColumn(this.endExpressionEdit, 1);
            resources.ApplyResources(this.endExpressionEdit, "endExpressionEdit");
            this.endExpressionEdit.Name = "endExpressionEdit";
            this.endExpressionEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tablePanel3.SetRow(this.endExpressionEdit, 2);
            this.endExpressionEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.expressionEdit_ButtonClick);
            // 
            // startGroup
            // 
            resources.ApplyResources(this.startGroup, "startGroup");
            this.tablePanel1.SetColumn(this.startGroup, 0);
            this.startGroup.Controls.Add(this.tablePanel2);
            this.startGroup.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.startGroup.Name = "startGroup";
            this.tablePanel1.SetRow(this.startGroup, 0);
            // 
            // tablePanel2
            // 
            resources.ApplyResources(this.tablePanel2, "tablePanel2");
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 88F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Controls.Add(this.labelControl3);
            this.tablePanel2.Controls.Add(this.labelControl2);
            this.tablePanel2.Controls.Add(this.labelControl1);
            this.tablePanel2.Controls.Add(this.startExpressionEdit);
            this.tablePanel2.Controls.Add(this.startValueEdit);
            this.tablePanel2.Controls.Add(this.startNameEdit);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            // 
            // labelControl3
            // 
            this.tablePanel2.SetColumn(this.labelControl3, 0);
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.tablePanel2.SetRow(this.labelControl3, 2);
            // 
            // labelControl2
            // 
            this.tablePanel2.SetColumn(this.labelControl2, 0);
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.tablePanel2.SetRow(this.labelControl2, 1);
            // 
            // labelControl1
            // 
            this.tablePanel2.SetColumn(this.labelControl1, 0);
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.tablePanel2.SetRow(this.labelControl1, 0);
            // 
            // startExpressionEdit
            // 
            this.tablePanel2.SetColumn(this.startExpressionEdit, 1);
            resources.ApplyResources(this.startExpressionEdit, "startExpressionEdit");
            this.startExpressionEdit.Name = "startExpressionEdit";
            this.startExpressionEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tablePanel2.SetRow(this.startExpressionEdit, 2);
            this.startExpressionEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.expressionEdit_ButtonClick);
            // 
            // startValueEdit
            // 
            this.tablePanel2.SetColumn(this.startValueEdit, 1);
            resources.ApplyResources(this.startValueEdit, "startValueEdit");
            this.startValueEdit.Name = "startValueEdit";
            this.tablePanel2.SetRow(this.startValueEdit, 1);
            // 
            // startNameEdit
            // 
            this.tablePanel2.SetColumn(this.startNameEdit, 1);
            resources.ApplyResources(this.startNameEdit, "startNameEdit");
            this.startNameEdit.Name = "startNameEdit";
            this.tablePanel2.SetRow(this.startNameEdit, 0);
            this.startNameEdit.Validating += new System.ComponentModel.CancelEventHandler(this.startNameEdit_Validating);
            // 
            // ParameterEditorRangeSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "ParameterEditorRangeSettingsControl";
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endGroup)).EndInit();
            this.endGroup.ResumeLayout(false);
            this.endGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            this.tablePanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endValueEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endExpressionEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startGroup)).EndInit();
            this.startGroup.ResumeLayout(false);
            this.startGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startExpressionEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startValueEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startNameEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TablePanel tablePanel1;
        private GroupControl endGroup;
        private GroupControl startGroup;
        private TablePanel tablePanel3;
        private TablePanel tablePanel2;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private BaseEdit endValueEdit;
        private TextEdit endNameEdit;
        private ButtonEdit endExpressionEdit;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private ButtonEdit startExpressionEdit;
        private BaseEdit startValueEdit;
        private TextEdit startNameEdit;


    }
}
