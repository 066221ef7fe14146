/*
 * Stand-in for the editors' filter control: the filter as editable text, and a row that adds a
 * condition (column, operator, value) to it, joined to the conditions already there with And. A
 * condition tests the picked column, or else the model's default one, or else (when default
 * clauses are allowed) the first column.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraEditors {
	public partial class FilterControl : UserControl {
		/// <summary>
		/// In this stub the filter is plain editable text with a row of boxes for adding a
		/// condition, while the suite's filter control shows its conditions as a tree of clauses
		/// that the user edits in place.
		/// </summary>
		readonly TextBox filterText = new TextBox { Dock = DockStyle.Fill, Multiline = true, Name = "filterText" };
		readonly ComboBox columnBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140, Name = "columnBox" };
		readonly ComboBox operatorBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80, Name = "operatorBox" };
		readonly TextBox valueBox = new TextBox { Width = 120, Name = "valueBox" };
		readonly Button addButton = new Button { Text = "Add Condition", AutoSize = true, Name = "addButton" };
		readonly FilterControlModel model = new FilterControlModel();
		List<FilterColumn> columns = new List<FilterColumn>();
		public FilterControl() {
			operatorBox.Items.AddRange(new object[] { "=", "<>", ">", ">=", "<", "<=", "Contains" });
			operatorBox.SelectedIndex = 0;
			var conditionRow = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
			conditionRow.Controls.AddRange(new Control[] { columnBox, operatorBox, valueBox, addButton });
			addButton.Click += (s, e) => AddCondition(operatorBox.Text, valueBox.Text);
			Controls.Add(filterText);
			Controls.Add(conditionRow);
		}
		public FilterControlModel Model { get { return model; } }
		public bool AllowCreateDefaultClause { get; set; } = true;
		public string FilterString {
			get { return filterText.Text; }
			set { filterText.Text = value ?? string.Empty; }
		}
		public IEnumerable<FilterColumn> FilterColumns { get { return columns; } }
		public void SetFilterColumnsCollection(FilterColumnCollection filterColumns) {
			columns = new List<FilterColumn>();
			AddLeaves(filterColumns);
			columnBox.Items.Clear();
			columnBox.Items.AddRange(columns.Cast<object>().ToArray());
		}
		void AddLeaves(IEnumerable<FilterColumn> filterColumns) {
			foreach(FilterColumn column in filterColumns ?? Enumerable.Empty<FilterColumn>()) {
				if(column.HasChildren)
					AddLeaves(column.Children);
				else
					columns.Add(column);
			}
		}
		public void SelectColumn(FilterColumn column) {
			columnBox.SelectedItem = column;
		}
		public void InsertText(string text) {
			filterText.SelectedText = text;
		}
		public bool AddCondition(string operation, string value) {
			FilterColumn column = columnBox.SelectedItem as FilterColumn ?? model.DefaultProperty ?? (AllowCreateDefaultClause ? columns.FirstOrDefault() : null);
			if(column == null)
				return false;
			string operand = ToOperand(value);
			string condition = operation == "Contains" ? string.Format("Contains([{0}], {1})", column.FieldName, operand) : string.Format("[{0}] {1} {2}", column.FieldName, operation, operand);
			FilterString = string.IsNullOrWhiteSpace(FilterString) ? condition : FilterString + " And " + condition;
			return true;
		}
		static string ToOperand(string value) {
			value = value ?? string.Empty;
			if(value.StartsWith("?") || double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
				return value;
			return "'" + value.Replace("'", "''") + "'";
		}
	}
}
