/*
 * Stand-in for the data layer's runner of the data source wizard: it lets the caller customize
 * the wizard, then shows the wizard window on its start page, modal to the owner, with the kinds
 * of data source the client offers; Finish writes the chosen kind into the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.LookAndFeel;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial class DataSourceWizardRunner<TModel> : IDisposable where TModel : IDataSourceModel {
		class Customization : IWizardCustomization<TModel> {
			readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
			readonly Dictionary<Type, Type> pageViews = new Dictionary<Type, Type>();
			public Customization(TModel model, Type startPage) {
				Model = model;
				StartPage = startPage;
			}
			public Type StartPage { get; set; }
			public TModel Model { get; private set; }
			public object Resolve(Type type) {
				object instance;
				return instances.TryGetValue(type, out instance) ? instance : null;
			}
			public void RegisterInstance<T>(T instance) {
				instances[typeof(T)] = instance;
			}
			public void RegisterPageView<TView, TViewImplementation>() where TViewImplementation : TView {
				pageViews[typeof(TView)] = typeof(TViewImplementation);
			}
		}
		readonly Type startPage;
		readonly UserLookAndFeel lookAndFeel;
		readonly IWin32Window owner;
		public DataSourceWizardRunner(Type startPage, UserLookAndFeel lookAndFeel, IWin32Window owner) {
			this.startPage = startPage;
			this.lookAndFeel = lookAndFeel;
			this.owner = owner;
		}
		public TModel WizardModel { get; private set; }
		public bool Run(DataSourceWizardClientUI client, TModel model, Action<IWizardCustomization<TModel>> customize) {
			Customization customization = new Customization(model, startPage);
			customization.RegisterInstance(client.DataSourceTypes);
			customization.RegisterInstance<IEnumerable<SqlDataConnection>>(client.ConnectionStorageService.GetConnections());
			if(customize != null)
				customize(customization);
			using(Form form = new Form() { Text = "Data Source Wizard", Size = new Size(500, 360), StartPosition = FormStartPosition.CenterParent }) {
				ListBox types = new ListBox() { Dock = DockStyle.Fill };
				foreach(DataSourceType type in client.DataSourceTypes)
					types.Items.Add(type);
				types.SelectedItem = model.DataSourceType;
				if(types.SelectedIndex < 0 && types.Items.Count > 0)
					types.SelectedIndex = 0;
				Button finish = new Button() { Text = "Finish", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
				Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
				form.Controls.Add(types);
				form.Controls.Add(finish);
				form.Controls.Add(cancel);
				form.AcceptButton = finish;
				form.CancelButton = cancel;
				if(form.ShowDialog(owner) != DialogResult.OK)
					return false;
				if(types.SelectedItem != null)
					model.DataSourceType = (DataSourceType)types.SelectedItem;
			}
			WizardModel = model;
			return true;
		}
		public void Dispose() {
		}
	}
}
