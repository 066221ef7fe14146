/*
 * Panel for a parameter whose choices come from a fixed list: the top row holds a caption label
 * and a filter-string editor with a button, and the list of lookup values fills the area below.
 * The view interfaces are served by passing values to the child controls. LookUpValues goes to the
 * embedded list control, and FilterString goes to the editor text. DataSource is read back as that
 * same list, and DataMember is always empty. Clicking the editor button raises
 * FilterStringEditorRequested.
 */
namespace DevExpress.XtraReports.Design.ParameterEditor {

    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Layout;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.Design;

    [ToolboxItem(false)]
    public class ParameterEditorStaticListSettingsControl : XtraUserControl, IParameterEditorStaticListSettingsView {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.ButtonEdit beFilterString;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ParameterEditorStaticLookUpValuesControl staticLookUpValuesControl;

        /// <summary>
        /// Raised with empty event arguments each time the filter editor's button is clicked.
        /// </summary>
        public event System.EventHandler FilterStringEditorRequested;

        public ParameterEditorStaticListSettingsControl() {
            InitializeComponent();
        }

        internal bool ValidateLookUpValues() {
            return staticLookUpValuesControl.ValidateLookUpValues();
        }

        IList IParameterEditorStaticLookUpValuesView.LookUpValues {
            get => staticLookUpValuesControl.LookUpValues;
            set => staticLookUpValuesControl.LookUpValues = value;
        }

        string IParameterEditorLookUpSettingsView.FilterString {
            get => beFilterString.Text;
            set => beFilterString.Text = value;
        }

        /// <summary>
        /// Always returns the current lookup-value list and discards assignments, so the data
        /// source follows whatever values the list control holds.
        /// </summary>
        object IParameterEditorLookUpSettingsView.DataSource {
            get => ((IParameterEditorStaticLookUpValuesView)this).LookUpValues;
            set { }
        }

        /// <summary>
        /// Always empty, because the values come from a list and not from a member of a data
        /// source; assignments are ignored.
        /// </summary>
        string IParameterEditorLookUpSettingsView.DataMember {
            get => string.Empty;
            set { }
        }

        void beFilterString_ButtonClick(object sender, ButtonPressedEventArgs e) {
            this.FilterStringEditorRequested?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Yields exactly one pair: the table column holding the caption label and the width that
        /// label needs.
        /// </summary>
        internal System.Collections.Generic.IEnumerable<System.Tuple<TablePanelColumn, int>> GetCaptionColumnBestWidths() {
            yield return System.Tuple.Create(
                tablePanel1.ColumnOf(labelControl1),
                TablePanelExtensions.GetColumnBestWidth(labelControl1)
            );
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout: column 0 is fixed at 88 for the caption, and column 1 stretches for the editor.
        /// Row 0 auto-sizes, row 1 is a 6-unit spacer, and row 2 takes the remaining height for the
        /// list, which spans both columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterEditorStaticListSettingsControl));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.staticLookUpValuesControl = new DevExpress.XtraReports.Design.ParameterEditor.ParameterEditorStaticLookUpValuesControl();
            this.beFilterString = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beFilterString.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            resources.ApplyResources(this.tablePanel1, "tablePanel1");
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 88F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel1.Controls.Add(this.staticLookUpValuesControl);
            this.tablePanel1.Controls.Add(this.beFilterString);
            this.tablePanel1.Controls.Add(this.labelControl1);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 6F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            // 
            // staticLookUpValuesControl
            // 
            this.tablePanel1.SetColumn(this.staticLookUpValuesControl, 0);
            this.tablePanel1.SetColumnSpan(this.staticLookUpValuesControl, 2);
            resources.ApplyResources(this.staticLookUpValuesControl, "staticLookUpValuesControl");
            this.staticLookUpValuesControl.Name = "staticLookUpValuesControl";
            this.tablePanel1.SetRow(this.staticLookUpValuesControl, 2);
            // 
            // beFilterString
            // 
            this.tablePanel1.SetColumn(this.beFilterString, 1);
            resources.ApplyResources(this.beFilterString, "beFilterString");
            this.beFilterString.Name = "beFilterString";
            this.beFilterString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tablePanel1.SetRow(this.beFilterString, 0);
            this.beFilterString.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFilterString_ButtonClick);
            // 
            // labelControl1
            // 
            this.tablePanel1.SetColumn(this.labelControl1, 0);
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.tablePanel1.SetRow(this.labelControl1, 0);
            // 
            // ParameterEditorStaticListSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Name = "ParameterEditorStaticListSettingsControl";
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beFilterString.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
