/*
 * Dialog that edits a report's parameters: a working list of them, the grid of the selected one,
 * and buttons that add a new parameter to the designer under a free name or remove one. OK leaves
 * the removed parameters out of the designer; closing otherwise drops the ones it added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Serialization;

namespace DevExpress.XtraReports.Design.ParameterEditor {
	public class ReportParameterCollectionEditorForm : Form {
		readonly ListBox parameterList = new ListBox() { Name = "parameterList", Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };
		readonly PropertyGrid propertyGrid = new PropertyGrid() { Name = "propertyGrid", Dock = DockStyle.Fill, ToolbarVisible = false };
		/// <summary>
		/// Working list shown in the list box, in order. Parameters returns it, and OK compares the
		/// original parameters against it.
		/// </summary>
		readonly List<Parameter> parameters = new List<Parameter>();
		/// <summary>
		/// Parameters present when the dialog opened. On OK, the ones missing from the working list
		/// are destroyed.
		/// </summary>
		readonly List<Parameter> original = new List<Parameter>();
		/// <summary>
		/// Parameters made by Add. On any close other than OK, they are destroyed.
		/// </summary>
		readonly List<Parameter> created = new List<Parameter>();
		/// <summary>
		/// Set by Initialize, which must run before Add is pressed or the form closes, because both
		/// use the host.
		/// </summary>
		IDesignerHost host;
		public ReportParameterCollectionEditorForm() {
			Text = "Report Parameters";
			ClientSize = new Size(520, 340);
			StartPosition = FormStartPosition.CenterParent;
			Button addButton = new Button() { Name = "addButton", Text = "Add" };
			Button removeButton = new Button() { Name = "removeButton", Text = "Remove" };
			// OK and Cancel close the form through their DialogResult. The designer itself changes
			// only in OnFormClosed.
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			addButton.Click += (s, e) => AddParameter();
			removeButton.Click += (s, e) => RemoveParameter();
			AcceptButton = okButton;
			CancelButton = cancelButton;
			SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill };
			FlowLayoutPanel listButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36 };
			listButtons.Controls.AddRange(new Control[] { addButton, removeButton });
			split.Panel1.Controls.Add(parameterList);
			split.Panel1.Controls.Add(listButtons);
			split.Panel2.Controls.Add(propertyGrid);
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
			Controls.Add(split);
			Controls.Add(buttons);
			// The property grid always shows the parameter selected in the list.
			parameterList.SelectedIndexChanged += (s, e) => propertyGrid.SelectedObject = parameterList.SelectedItem;
			// The list is rebuilt after each property edit. It displays Name, so a renamed
			// parameter then shows its new name.
			propertyGrid.PropertyValueChanged += (s, e) => RefreshParameters(parameterList.SelectedItem);
		}
		public IEnumerable<Parameter> Parameters { get { return parameters; } }
		public void Initialize(IDesignerHost host, ParameterCollection parameters, Parameter selected) {
			this.host = host;
			// Both lists start with the same parameters, but only the working list changes while
			// editing.
			original.AddRange(parameters);
			this.parameters.AddRange(parameters);
			RefreshParameters(selected);
		}
		void RefreshParameters(object selected) {
			parameterList.BeginUpdate();
			parameterList.Items.Clear();
			parameterList.Items.AddRange(parameters.ToArray());
			parameterList.EndUpdate();
			// Reselects the given item. When it is null or no longer listed, the first item is
			// selected, and an empty list leaves nothing selected.
			parameterList.SelectedItem = selected;
			if(parameterList.SelectedIndex < 0 && parameterList.Items.Count > 0)
				parameterList.SelectedIndex = 0;
		}
		void AddParameter() {
			// The host creates and sites the parameter, so it is already in the container when its
			// name is made.
			Parameter parameter = (Parameter)host.CreateComponent(typeof(Parameter));
			// The new parameter is left out of the names in use, so its own default name does not
			// block a free one.
			parameter.Name = XRNameCreationService.CreateNameByType(host.Container.Components.OfType<Parameter>().Where(p => p != parameter).Select(p => p.Name), typeof(Parameter));
			created.Add(parameter);
			parameters.Add(parameter);
			RefreshParameters(parameter);
		}
		void RemoveParameter() {
			int index = parameterList.SelectedIndex;
			if(index < 0)
				return;
			// Removal touches only the working list; the component stays in the designer until the
			// dialog closes with OK.
			parameters.RemoveAt(index);
			// Selection moves to the item now at the same position, or to the last one: removing
			// the third of three selects the second.
			RefreshParameters(parameters.Count > 0 ? parameters[Math.Min(index, parameters.Count - 1)] : null);
		}
		protected override void OnFormClosed(FormClosedEventArgs e) {
			base.OnFormClosed(e);
			// With OK, the original parameters the user removed are destroyed; otherwise
			// everything Add made is destroyed and the originals stay. ToArray takes the set
			// before any component is destroyed.
			IEnumerable<Parameter> dropped = DialogResult == DialogResult.OK ? original.Except(parameters) : created;
			foreach(Parameter parameter in dropped.ToArray())
				host.DestroyComponent(parameter);
		}
	}
}
