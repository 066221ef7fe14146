/*
 * Stand-in part of the data layer's data source settings page: the data source's name and, for a
 * database, the stored connection it uses, for JSON the JSON text or the path of a JSON file (text
 * that does not read as JSON is refused), for objects the name of their type; all go into the model.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.DataAccess.Wizard.Presenters {
	public partial class ConfigureDataSourcePage<TModel> : WizardPageBase<TModel> where TModel : IDataSourceModel {
		TextBox name;
		ComboBox connections;
		TextBox json;
		TextBox objectType;
		protected override Control CreateView() {
			FlowLayoutPanel panel = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown };
			name = new TextBox() { Name = "dataSourceName", Width = 300, Text = Model.DataSourceName ?? Model.DataSourceType.ToString().ToLower() + "DataSource1" };
			connections = new ComboBox() { Name = "connections", Width = 300, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", Visible = Model.DataSourceType == DataSourceType.Sql };
			if(Client.ConnectionStorageService != null)
				connections.Items.AddRange(Client.ConnectionStorageService.GetConnections().ToArray());
			connections.SelectedItem = Model.DataConnection;
			json = new TextBox() { Name = "json", Width = 300, Height = 100, Multiline = true, Text = Model.Json, Visible = Model.DataSourceType == DataSourceType.Json };
			objectType = new TextBox() { Name = "objectType", Width = 300, Text = Model.ObjectType?.FullName, Visible = Model.DataSourceType == DataSourceType.Object };
			panel.Controls.Add(new Label() { Text = "Data source name:", AutoSize = true });
			panel.Controls.Add(name);
			panel.Controls.Add(new Label() { Text = "Connection:", AutoSize = true, Visible = connections.Visible });
			panel.Controls.Add(connections);
			panel.Controls.Add(new Label() { Text = "JSON, or the path of a JSON file:", AutoSize = true, Visible = json.Visible });
			panel.Controls.Add(json);
			panel.Controls.Add(new Label() { Text = "Type:", AutoSize = true, Visible = objectType.Visible });
			panel.Controls.Add(objectType);
			return panel;
		}
		public override void Commit() {
			if(string.IsNullOrEmpty(name.Text))
				throw new InvalidOperationException("Enter a name for the data source.");
			Model.DataSourceName = name.Text;
			if(Model.DataSourceType == DataSourceType.Sql)
				Model.DataConnection = (SqlDataConnection)connections.SelectedItem;
			if(Model.DataSourceType == DataSourceType.Json) {
				Model.Json = File.Exists(json.Text) ? File.ReadAllText(json.Text) : json.Text;
				new JsonDataSource() { Json = Model.Json }.GetList();
			}
			if(Model.DataSourceType == DataSourceType.Object)
				Model.ObjectType = string.IsNullOrEmpty(objectType.Text) ? null : AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(objectType.Text)).FirstOrDefault(type => type != null)
					?? throw new InvalidOperationException("No type is named " + objectType.Text + ".");
		}
		public override Type GetNextPageType() {
			return Client.GetPageAfterDataSource();
		}
	}
}
