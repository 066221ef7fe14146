/*
 * Filter editor dialog of a report: the user edits the filter string as text over the given data
 * source and parameters; when parameters may be added, a button asks RequestNewParameter for a new
 * parameter and inserts a reference to it into the filter.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design.FilterString {
	class ReportFilterStringEditorForm : Form, IFilterStringContainer {
		readonly TextBox filterEdit = new TextBox { Dock = DockStyle.Fill, Multiline = true };
		readonly Button newParameterButton = new Button { Text = "New Parameter...", AutoSize = true, Visible = false };
		protected IServiceProvider ServiceProvider { get; private set; }
		public event Func<Type, bool, IParameter> RequestNewParameter;
		public ReportFilterStringEditorForm(IServiceProvider provider, string filterString) {
			ServiceProvider = provider;
			Text = "Filter Editor";
			StartPosition = FormStartPosition.CenterParent;
			filterEdit.Text = filterString ?? string.Empty;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.AddRange(new Control[] { cancel, ok, newParameterButton });
			newParameterButton.Click += (s, e) => AddNewParameter();
			Controls.Add(filterEdit);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
		public string FilterString { get { return filterEdit.Text; } }
		public object DataSource { get; private set; }
		public string DataMember { get; private set; }
		public IParameterSupplierBase ParameterSupplier { get; private set; }
		public void InitializeFilterControl(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, IExtensionsProvider extensionsProvider, IDisplayNamePropertyContainer displayNameContainer, bool canAddParameters) {
			DataSource = dataSource;
			DataMember = dataMember;
			ParameterSupplier = parameterSupplier;
			newParameterButton.Visible = canAddParameters;
		}
		internal IParameter AddNewParameter() {
			IParameter parameter = RequestNewParameter?.Invoke(typeof(string), false);
			if(parameter != null)
				filterEdit.SelectedText = "?" + parameter.Name;
			return parameter;
		}
	}
}
