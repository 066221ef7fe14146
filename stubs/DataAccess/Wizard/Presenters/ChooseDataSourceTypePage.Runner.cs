/*
 * Stand-in part of the data layer's data source kind page: a list of the kinds the client offers,
 * the model's kind selected; the chosen kind goes into the model.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Native;

namespace DevExpress.DataAccess.Wizard.Presenters {
	public partial class ChooseDataSourceTypePage<TModel> : WizardPageBase<TModel> where TModel : IDataSourceModel {
		ListBox types;
		protected override Control CreateView() {
			types = new ListBox() { Name = "dataSourceTypes" };
			if(Client.DataSourceTypes != null)
				foreach(DataSourceType type in Client.DataSourceTypes)
					types.Items.Add(type);
			types.SelectedItem = Model.DataSourceType;
			if(types.SelectedIndex < 0 && types.Items.Count > 0)
				types.SelectedIndex = 0;
			return types;
		}
		public override void Commit() {
			if(types.SelectedItem == null)
				throw new InvalidOperationException("Choose a data source type.");
			Model.DataSourceType = (DataSourceType)types.SelectedItem;
		}
		public override Type GetNextPageType() {
			return DataSourceTypeHelper.GetNextPageType<TModel>(Model.DataSourceType, false, true);
		}
	}
}
