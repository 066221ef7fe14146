/*
 * Filter editor dialog of a report: the user builds the filter string in a filter editor over the
 * fields of the given data source; when parameters may be added, a button asks RequestNewParameter
 * for a new parameter and inserts a reference to it into the filter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraFilterEditor;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design.FilterString {
	/// <summary>
	/// The caller constructs the form with the starting filter string, then calls
	/// InitializeFilterControl to supply the columns and settings. FilterString is read back from
	/// the editor, so after OK it holds whatever the user left in it.
	/// </summary>
	class ReportFilterStringEditorForm : Form, IFilterStringContainer {
		readonly FilterEditorControl filterEditor = new FilterEditorControl { Dock = DockStyle.Fill, Name = "filterEditor" };
		readonly Button newParameterButton = new Button { Text = "New Parameter...", AutoSize = true, Visible = false };
		protected IServiceProvider ServiceProvider { get; private set; }
		/// <summary>
		/// This is raised with the parameter type (typeof(string) here) and a flag (false here). A
		/// null result means no parameter, and nothing is inserted. If several handlers are
		/// attached, the result is the last handler's, by the delegate rules of C#.
		/// </summary>
		public event Func<Type, bool, IParameter> RequestNewParameter;
		public ReportFilterStringEditorForm(IServiceProvider provider, string filterString) {
			ServiceProvider = provider;
			Text = "Filter Editor";
			StartPosition = FormStartPosition.CenterParent;
			// The text is set before any columns exist; InitializeFilterControl later gives the
			// editor the columns to interpret it against.
			filterEditor.FilterString = filterString;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			// The panel flows right to left, so the first control added sits rightmost: Cancel at
			// the right edge, then OK, then the New Parameter button, which stays hidden until
			// InitializeFilterControl enables it.
			buttons.Controls.AddRange(new Control[] { cancel, ok, newParameterButton });
			newParameterButton.Click += (s, e) => AddNewParameter();
			Controls.Add(filterEditor);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
		protected FilterEditorControl FilterEditor { get { return filterEditor; } }
		public string FilterString { get { return filterEditor.FilterString; } }
		public object DataSource { get; private set; }
		public string DataMember { get; private set; }
		public IParameterSupplierBase ParameterSupplier { get; private set; }
		public void InitializeFilterControl(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, IExtensionsProvider extensionsProvider, IDisplayNamePropertyContainer displayNameContainer, bool canAddParameters) {
			DataSource = dataSource;
			DataMember = dataMember;
			ParameterSupplier = parameterSupplier;
			// The button appears only when canAddParameters is true; its click handler is attached
			// in the constructor either way.
			newParameterButton.Visible = canAddParameters;
			var columns = new FilterColumnCollection();
			// There is one column per property of the list items found at dataMember in
			// dataSource. Each column is keyed by the property's Name, labelled by its DisplayName
			// and typed by its PropertyType.
			foreach(PropertyDescriptor property in DataContext.GetListItemProperties(dataSource, dataMember))
				columns.Add(new FilterColumn(property.Name, property.DisplayName, property.PropertyType));
			filterEditor.FilterControl.SetFilterColumnsCollection(columns);
			// This is called last, so an override sees the editor with its columns already set.
			ModifyFilterControl(filterEditor.FilterControl);
		}
		protected virtual void ModifyFilterControl(FilterControl filterControl) {
		}
		internal IParameter AddNewParameter() {
			IParameter parameter = RequestNewParameter?.Invoke(typeof(string), false);
			if(parameter != null)
				filterEditor.FilterControl.InsertText("?" + parameter.Name);
			return parameter;
		}
	}
}
