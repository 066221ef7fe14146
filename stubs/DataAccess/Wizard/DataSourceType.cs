/*
 * Stand-in for the data layer's kinds of data source a wizard builds.
 */
namespace DevExpress.DataAccess.Wizard.Model {
	public enum DataSourceType {
		Sql, Excel, Entity, Object, Json, Federation, Xpo
	}
}
