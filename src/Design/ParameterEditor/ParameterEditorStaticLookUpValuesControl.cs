/*
 * Grid of a static list's look-up values: one row a value with its description. The list it edits
 * is any list of objects with Value and Description properties; new rows add new items to it.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.ParameterEditor {
	[ToolboxItem(false)]
	public class ParameterEditorStaticLookUpValuesControl : UserControl {
		readonly DataGridView grid = new DataGridView();
		readonly BindingSource bindingSource = new BindingSource();
		IList lookUpValues;
		public ParameterEditorStaticLookUpValuesControl() {
			grid.Dock = DockStyle.Fill;
			grid.AutoGenerateColumns = false;
			grid.AllowUserToAddRows = true;
			grid.AllowUserToDeleteRows = true;
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Value", HeaderText = "Value", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Description", HeaderText = "Description", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			Controls.Add(grid);
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList LookUpValues {
			get { return lookUpValues; }
			set {
				lookUpValues = value;
				bindingSource.DataSource = value ?? new ArrayList();
				grid.DataSource = bindingSource;
				grid.Enabled = value != null;
			}
		}
	}
}
