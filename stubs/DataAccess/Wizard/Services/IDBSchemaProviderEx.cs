/*
 * Stand-in for the data layer's extended reader of a database schema.
 */
namespace DevExpress.DataAccess.Wizard.Services {
	public interface IDBSchemaProviderEx {
	}
}
