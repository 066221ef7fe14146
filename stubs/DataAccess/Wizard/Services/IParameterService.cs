/*
 * Stand-in for the data layer's service that lists and adds the report parameters a query can use.
 */
namespace DevExpress.DataAccess.Wizard.Services {
	public interface IParameterService {
	}
}
