/*
 * Collects the data sources a report offers to a binding picker: the report's own data source and
 * those of its components, each once; a subclass may collect others or skip the schema source.
 */
using System.Collections;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class DataSourceCollector {
		readonly XtraReport report;
		public DataSourceCollector(XtraReport report) {
			this.report = report;
		}
		public object[] Collect() {
			ArrayList dataSources = new ArrayList();
			CollectCore(dataSources);
			AddSchemaDataSource(dataSources);
			return dataSources.ToArray();
		}
		protected virtual void CollectCore(ArrayList dataSources) {
			AddDataSource(dataSources, ValidateDataSource(report?.DataSource));
			if(report?.Site != null)
				foreach(IDataContainer container in report.Site.Container.Components.OfType<IDataContainer>())
					AddDataSource(dataSources, ValidateDataSource(container.GetEffectiveDataSource()));
		}
		protected virtual void AddSchemaDataSource(ArrayList dataSources) {
		}
		protected void AddDataSource(ArrayList dataSources, object dataSource) {
			if(dataSource != null && !dataSources.Contains(dataSource))
				dataSources.Add(dataSource);
		}
		protected object ValidateDataSource(object dataSource) {
			return dataSource is System.Type ? null : dataSource;
		}
	}
}
