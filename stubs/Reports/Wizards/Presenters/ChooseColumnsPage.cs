/*
 * Stand-in for the reporting engine's report wizard page that picks the report's fields and title.
 * When the model holds no data yet, the page first makes the data source the data source pages
 * described, through the client's factory, and keeps it in the model. It lists the fields of the
 * model's schema, or else of its data source and member; the checked fields and the title go into
 * the model. It is the last page.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.XtraReports.Wizards.Presenters {
	public partial class ChooseColumnsPage<TModel> : WizardPageBase<TModel> where TModel : ReportModel, IDataSourceModel {
		TextBox title;
		CheckedListBox columns;
		protected override Control CreateView() {
			XtraReportWizardClient<TModel> client = Client as XtraReportWizardClient<TModel>;
			if(Model.RealDataSource == null && Model.DataSchema == null && client != null && client.DataSourceFactory != null) {
				object dataSource;
				string dataMember;
				client.DataSourceFactory.CreateDataSource(Model, out dataSource, out dataMember);
				Model.RealDataSource = dataSource;
				Model.RealDataMember = dataMember;
			}
			FlowLayoutPanel panel = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown };
			title = new TextBox() { Name = "reportTitle", Width = 300, Text = Model.ReportTitle };
			columns = new CheckedListBox() { Name = "columns", Width = 300, Height = 300, CheckOnClick = true };
			foreach(string field in GetFields())
				columns.Items.Add(field, Model.Columns.Contains(field));
			panel.Controls.Add(new Label() { Text = "Report title:", AutoSize = true });
			panel.Controls.Add(title);
			panel.Controls.Add(new Label() { Text = "Fields:", AutoSize = true });
			panel.Controls.Add(columns);
			return panel;
		}
		string[] GetFields() {
			DataView schema = Model.DataSchema as DataView;
			if(schema != null)
				return schema.ColumnDescriptors.Select(descriptor => descriptor.Name).ToArray();
			if(Model.RealDataSource == null)
				return new string[0];
			return DataContext.GetListItemProperties(Model.RealDataSource, Model.RealDataMember).Cast<PropertyDescriptor>().Select(descriptor => descriptor.Name).ToArray();
		}
		public override void Commit() {
			Model.ReportTitle = title.Text;
			Model.Columns = columns.CheckedItems.Cast<string>().ToArray();
		}
		public override Type GetNextPageType() {
			return null;
		}
	}
}
