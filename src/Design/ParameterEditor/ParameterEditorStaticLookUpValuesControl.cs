/*
 * Grid of a static list's look-up values: one row a value with its description. The list it edits
 * is any list of objects with Value and Description properties; reading it gives a new list of
 * the same kind made from the grid's rows, typed text converted to each property's type. Text that
 * does not convert is shown in a message when the values are validated.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.Design.ParameterEditor {
	[ToolboxItem(false)]
	public class ParameterEditorStaticLookUpValuesControl : UserControl {
		readonly DataGridView grid = new DataGridView();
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
		internal bool ValidateLookUpValues() {
			try {
				_ = LookUpValues;
				return true;
			} catch(Exception e) {
				XtraMessageBox.Show(null, this, e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList LookUpValues {
			get {
				if(lookUpValues == null)
					return null;
				PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(lookUpValues);
				Type itemType = ListBindingHelper.GetListItemType(lookUpValues);
				IList values = (IList)Activator.CreateInstance(lookUpValues.GetType());
				foreach(DataGridViewRow row in grid.Rows) {
					if(row.IsNewRow)
						continue;
					object item = Activator.CreateInstance(itemType);
					foreach(DataGridViewColumn column in grid.Columns) {
						PropertyDescriptor property = properties[column.DataPropertyName];
						if(row.Cells[column.Index].Value is string text)
							property.SetValue(item, property.Converter.ConvertFromString(text));
					}
					values.Add(item);
				}
				return values;
			}
			set {
				lookUpValues = value;
				grid.Rows.Clear();
				foreach(object item in value ?? new ArrayList()) {
					PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
					grid.Rows.Add(properties["Value"].Converter.ConvertToString(properties["Value"].GetValue(item)), properties["Description"].GetValue(item));
				}
				grid.Enabled = value != null;
			}
		}
	}
}
