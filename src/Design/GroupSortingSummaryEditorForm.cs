/*
 * Dialog that edits a group header's sorting summary: whether groups are sorted by a summary, the
 * field of the report's data that is summed up, the function, the order and whether null values
 * are ignored. It starts from the band's current summary and leaves it unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Shows a group header band's sorting summary in editable controls and hands the edited
	/// choices back only through its read-only properties, so nothing is written to the band here.
	/// The constructor first fills the function and order lists with every value of their enums,
	/// then offers the field names of the report's data, and only then copies each setting from the
	/// band's summary. That order matters: selecting the current function or order needs those
	/// items already listed. The report comes from the band, else from the designer host's root
	/// component.
	/// </summary>
	public class GroupSortingSummaryEditorForm : Form {
		readonly CheckBox enabledBox = new CheckBox() { Name = "enabledBox", Text = "Sort groups by a summary", AutoSize = true };
		/// <summary>
		/// DropDown style lets a name be typed that is not in the list, and FieldName returns the
		/// typed text as it stands, so a summary field absent from the data still shows and
		/// survives.
		/// </summary>
		readonly ComboBox fieldBox = new ComboBox() { Name = "fieldBox", DropDownStyle = ComboBoxStyle.DropDown };
		/// <summary>
		/// DropDownList accepts only listed items, so SelectedItem is one of the enum values added
		/// below or null.
		/// </summary>
		readonly ComboBox functionBox = new ComboBox() { Name = "functionBox", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly ComboBox sortOrderBox = new ComboBox() { Name = "sortOrderBox", DropDownStyle = ComboBoxStyle.DropDownList };
		readonly CheckBox ignoreNullsBox = new CheckBox() { Name = "ignoreNullsBox", Text = "Ignore null values", AutoSize = true };
		public GroupSortingSummaryEditorForm(GroupHeaderBand band, IDesignerHost host) {
			Text = "Group Sorting Summary";
			ClientSize = new Size(320, 230);
			StartPosition = FormStartPosition.CenterParent;
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			AcceptButton = okButton;
			CancelButton = cancelButton;
			FlowLayoutPanel panel = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
			panel.Controls.AddRange(new Control[] { enabledBox, new Label() { Text = "Field", AutoSize = true }, fieldBox,
				new Label() { Text = "Function", AutoSize = true }, functionBox, new Label() { Text = "Order", AutoSize = true }, sortOrderBox, ignoreNullsBox });
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
			Controls.Add(panel);
			Controls.Add(buttons);
			foreach(object value in Enum.GetValues(typeof(SummaryFunc)))
				functionBox.Items.Add(value);
			foreach(object value in Enum.GetValues(typeof(XRColumnSortOrder)))
				sortOrderBox.Items.Add(value);
			// When the band has no report, the report being designed is used instead; with
			// neither, the field list stays empty but the other settings still load.
			XtraReportBase report = band.Report ?? (host != null ? host.RootComponent as XtraReportBase : null);
			if(report != null)
				AddFieldNames(ReportHelper.GetEffectiveDataSource(report), report.DataMember);
			XRGroupSortingSummary summary = band.SortingSummary;
			enabledBox.Checked = summary.Enabled;
			fieldBox.Text = summary.FieldName;
			// Each enum value was added boxed, and a boxed enum equals another box of the same
			// value, so the current function is found in the list and selected.
			functionBox.SelectedItem = summary.Function;
			sortOrderBox.SelectedItem = summary.SortOrder;
			ignoreNullsBox.Checked = summary.IgnoreNullValues;
		}
		public bool SortingEnabled { get { return enabledBox.Checked; } }
		public string FieldName { get { return fieldBox.Text; } }
		/// <summary>
		/// Unboxing a null SelectedItem to the enum throws, so this and SortOrder must only be read
		/// while an item is selected.
		/// </summary>
		public SummaryFunc Function { get { return (SummaryFunc)functionBox.SelectedItem; } }
		public XRColumnSortOrder SortOrder { get { return (XRColumnSortOrder)sortOrderBox.SelectedItem; } }
		public bool IgnoreNullValues { get { return ignoreNullsBox.Checked; } }
		/// <summary>
		/// Walks the data member one segment at a time through the item properties of the data
		/// source, then lists the members at the end of that path. For "Orders.Lines" it finds
		/// Orders among the source's properties, Lines among Orders' properties, and offers the
		/// properties of Lines. A null or empty data member lists the top level; a segment that is
		/// not found adds nothing at all.
		/// </summary>
		void AddFieldNames(object dataSource, string dataMember) {
			if(dataSource == null)
				return;
			List<PropertyDescriptor> path = new List<PropertyDescriptor>();
			foreach(string member in (dataMember ?? string.Empty).Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries)) {
				PropertyDescriptor list = ListBindingHelper.GetListItemProperties(dataSource, path.ToArray()).Find(member, false);
				if(list == null)
					return;
				path.Add(list);
			}
			// Members whose type is a list are skipped, so only non-list members are offered as
			// the summed field.
			foreach(PropertyDescriptor property in ListBindingHelper.GetListItemProperties(dataSource, path.ToArray()))
				if(!typeof(System.Collections.IList).IsAssignableFrom(property.PropertyType))
					fieldBox.Items.Add(property.Name);
		}
	}
}
