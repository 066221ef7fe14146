/*
 * Stand-in for the data layer's reader of a database schema.
 */
namespace DevExpress.DataAccess.Wizard.Services {
	public interface IDBSchemaProvider {
	}
}
