/*
 * Stand-in part of the data layer's data source settings page: the data source's name and, for a
 * database, the stored connection it uses; both go into the model.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.DataAccess.Wizard.Presenters {
	public partial class ConfigureDataSourcePage<TModel> : WizardPageBase<TModel> where TModel : IDataSourceModel {
		TextBox name;
		ComboBox connections;
		protected override Control CreateView() {
			FlowLayoutPanel panel = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown };
			name = new TextBox() { Name = "dataSourceName", Width = 300, Text = Model.DataSourceName ?? Model.DataSourceType.ToString().ToLower() + "DataSource1" };
			connections = new ComboBox() { Name = "connections", Width = 300, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", Visible = Model.DataSourceType == DataSourceType.Sql };
			if(Client.ConnectionStorageService != null)
				connections.Items.AddRange(Client.ConnectionStorageService.GetConnections().ToArray());
			connections.SelectedItem = Model.DataConnection;
			panel.Controls.Add(new Label() { Text = "Data source name:", AutoSize = true });
			panel.Controls.Add(name);
			panel.Controls.Add(new Label() { Text = "Connection:", AutoSize = true, Visible = connections.Visible });
			panel.Controls.Add(connections);
			return panel;
		}
		public override void Commit() {
			if(string.IsNullOrEmpty(name.Text))
				throw new InvalidOperationException("Enter a name for the data source.");
			Model.DataSourceName = name.Text;
			if(Model.DataSourceType == DataSourceType.Sql)
				Model.DataConnection = (SqlDataConnection)connections.SelectedItem;
		}
		public override Type GetNextPageType() {
			return Client.GetPageAfterDataSource();
		}
	}
}
