/*
 * Dialog that edits a parameter's fixed look-up values as rows of value and description. Values
 * are typed text converted to the parameter's type; OK writes the rows back into the collection,
 * and a value that does not convert keeps the dialog open on that row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Edits the collection passed in directly. Nothing changes until OK succeeds, and Cancel
	/// closes without touching it because WriteValues is never run.
	/// </summary>
	public class LookUpValuesEditorForm : Form {
		readonly LookUpValueCollection values;
		readonly TypeConverter converter;
		readonly DataGridView grid = new DataGridView() { Name = "grid", Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
		public LookUpValuesEditorForm(LookUpValueCollection values, Type valueType, IServiceProvider provider) {
			this.values = values;
			// A null value type falls back to the string converter, so values are then kept as the
			// typed text. The same converter formats the existing values below and parses the
			// typed ones in WriteValues, so both directions agree.
			converter = TypeDescriptor.GetConverter(valueType ?? typeof(string));
			Text = "Look-Up Values";
			ClientSize = new Size(400, 300);
			StartPosition = FormStartPosition.CenterParent;
			Button okButton = new Button() { Name = "okButton", Text = "OK" };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			// The OK button has no DialogResult of its own, so the form stays open when
			// WriteValues fails and closes only after the rows are written.
			okButton.Click += (s, e) => {
				if(WriteValues())
					DialogResult = DialogResult.OK;
			};
			AcceptButton = okButton;
			CancelButton = cancelButton;
			grid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Value", HeaderText = "Value" });
			grid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Description", HeaderText = "Description" });
			foreach(LookUpValue value in values)
				grid.Rows.Add(converter.ConvertToString(value.Value), value.Description);
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
			Controls.Add(grid);
			Controls.Add(buttons);
		}
		bool WriteValues() {
			// Rows are converted into a separate collection first, so a failing row leaves the
			// original collection untouched.
			LookUpValueCollection result = new LookUpValueCollection();
			foreach(DataGridViewRow row in grid.Rows) {
				// The empty new-entry row at the bottom of the grid holds no entry and is skipped.
				if(row.IsNewRow)
					continue;
				string text = Convert.ToString(row.Cells["Value"].Value);
				try {
					// Some converters report bad text as an exception that wraps a
					// FormatException, so the filter also checks InnerException. Any other
					// exception is not caught here and leaves the click handler.
					result.Add(new LookUpValue() { Value = converter.ConvertFromString(text), Description = Convert.ToString(row.Cells["Description"].Value) });
				} catch(Exception e) when(e is FormatException || e is NotSupportedException || e.InnerException is FormatException) {
					// Moves the current cell to the failing value so the user can correct it.
					grid.CurrentCell = row.Cells["Value"];
					return false;
				}
			}
			// Reached only after every row converted; the collection is refilled in grid order.
			values.Clear();
			foreach(LookUpValue value in result)
				values.Add(value);
			return true;
		}
	}
}
