/*
 * Holds a start group and an end group, each with a name box, a value editor and an expression
 * box, and exposes them through IParameterEditorRangeSettingsView. Name checks are delegated to
 * event subscribers, which reject a name by throwing. The exception message becomes the editor's
 * error text, and focus stays in the box. SetEditType swaps both value editors for ones fitted to
 * the type. Initialize must run before SetEditType or an expression click, because both use
 * designerHost.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design.ParameterEditor {
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ParameterEditorRangeSettingsControl : XtraUserControl, IParameterEditorRangeSettingsView {
        public ParameterEditorRangeSettingsControl() {
            InitializeComponent();
        }
        IDesignerHost designerHost;
        /// <summary>
        /// Stays DateTime until SetEditType is called. It sets the expression editor's settings for
        /// both expression boxes.
        /// </summary>
        Type parameterType = typeof(DateTime);

        public void Initialize(IDesignerHost designerHost) {
            this.designerHost = designerHost;
        }

        #region IParameterEditorRangeSettingsView

        string IParameterEditorRangeSettingsView.StartParameterName {
            get { return startNameEdit.Text; }
            set { startNameEdit.Text = value; }
        }

        object IParameterEditorRangeSettingsView.StartParameterValue {
            get { return startValueEdit.EditValue; }
            set { startValueEdit.EditValue = value; }
        }

        string IParameterEditorRangeSettingsView.StartParameterExpression {
            get { return startExpressionEdit.Text; }
            set { startExpressionEdit.Text = value; }
        }

        string IParameterEditorRangeSettingsView.EndParameterName {
            get { return endNameEdit.Text; }
            set { endNameEdit.Text = value; }
        }

        object IParameterEditorRangeSettingsView.EndParameterValue {
            get { return endValueEdit.EditValue; }
            set { endValueEdit.EditValue = value; }
        }

        string IParameterEditorRangeSettingsView.EndParameterExpression {
            get { return endExpressionEdit.Text; }
            set { endExpressionEdit.Text = value; }
        }
        #endregion

        /// <summary>
        /// Only the Validating handlers change these flags. They start true, so IsValid is true
        /// before any name has been validated.
        /// </summary>
        bool isValidStartParameterName = true;
        bool isValidEndParameterName = true;

        public bool IsValid { get { return isValidStartParameterName && isValidEndParameterName; } }


        /// <summary>
        /// Subscribers report an invalid name by throwing. No exception, or no subscriber at all,
        /// counts as valid.
        /// </summary>
        public event EventHandler ValidateStartParameterName;
        public event EventHandler ValidateEndParameterName;

        /// <summary>
        /// If a subscriber throws, the handler shows the message, sets Cancel so focus stays in the
        /// box, and marks the start name invalid. A later successful pass clears both the error
        /// text and the flag.
        /// </summary>
        void startNameEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            TextEdit edit = sender as TextEdit;
            try {
                if(ValidateStartParameterName != null)
                    ValidateStartParameterName(this, EventArgs.Empty);
                edit.ErrorText = string.Empty;
                isValidStartParameterName = true;
            } catch(Exception ee) {
                edit.ErrorText = ee.Message;
                e.Cancel = true;
                isValidStartParameterName = false;
            }
        }
        /// <summary>
        /// Mirrors the start-name handler, but tracks the end name.
        /// </summary>
        void endNameEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            TextEdit edit = sender as TextEdit;
            try {
                if(ValidateEndParameterName != null)
                    ValidateEndParameterName(this, EventArgs.Empty);
                edit.ErrorText = string.Empty;
                isValidEndParameterName = true;
            } catch(Exception ee) {
                edit.ErrorText = ee.Message;
                e.Cancel = true;
                isValidEndParameterName = false;
            }
        }
        /// <summary>
        /// Both expression boxes share this handler, and sender tells which box was clicked. A
        /// fresh Parameter feeds the descriptor, and the editor's result replaces the box text.
        /// </summary>
        void expressionEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
            ButtonEdit edit = sender as ButtonEdit;
            Parameter parameter = new Parameter();
            edit.Text = ReportExpressionEditorRunner.Run(new ReportParameterExpressionEditorDescriptor(parameter), designerHost, edit.Text, ExpressionEditorSettings.CreateForParameterExpression(parameterType));
        }

        /// <summary>
        /// parameterType is stored first so that later expression edits use the new type. Values
        /// should be set after this call, because the new editors do not carry over the old
        /// editors' values.
        /// </summary>
        void IParameterEditorRangeSettingsView.SetEditType(Type type) {
            parameterType = type;
            ChangeEditor(tablePanel2, type, ref startValueEdit);
            ChangeEditor(tablePanel3, type, ref endValueEdit);
        }

        /// <summary>
        /// editor is passed by ref so that the field itself points at the replacement. Otherwise
        /// the interface getters would keep reading the removed control. The new editor takes the
        /// old cell, name, margin and tab index, and is created as single-value with no nulls
        /// allowed.
        /// </summary>
        void ChangeEditor(TablePanel tablePanel, Type type, ref BaseEdit editor) {
            BaseEdit newEditor = ParameterEditorHelper.CreateEditorByType(type, false, false, designerHost);
            int col = tablePanel.GetColumn(editor);
            int row = tablePanel.GetRow(editor);

            tablePanel.Controls.Remove(editor);

            newEditor.Name = editor.Name;
            newEditor.Margin = editor.Margin;
            newEditor.TabIndex = editor.TabIndex;
            editor.Dispose();
            editor = newEditor;

            tablePanel.Controls.Add(editor);
            tablePanel.SetColumn(editor, col);
            tablePanel.SetRow(editor, row);
            editor.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// Yields one pair per group: the caption column and the best width measured over that
        /// group's three labels. The sequence is lazy, so widths are measured when it is
        /// enumerated.
        /// </summary>
        internal System.Collections.Generic.IEnumerable<Tuple<TablePanelColumn, int>> GetCaptionColumnBestWidths() {
            yield return Tuple.Create(tablePanel2.ColumnOf(labelControl1), TablePanelExtensions.GetColumnBestWidth(new BaseControl[] { labelControl1, labelControl2, labelControl3 }));
            yield return Tuple.Create(tablePanel3.ColumnOf(labelControl4), TablePanelExtensions.GetColumnBestWidth(new BaseControl[] { labelControl4, labelControl5, labelControl6 }));
        }
    }
}
