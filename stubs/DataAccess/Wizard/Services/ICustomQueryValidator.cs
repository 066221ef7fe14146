/*
 * Stand-in for the data layer's check of a hand-written query.
 */
namespace DevExpress.DataAccess.Wizard.Services {
	public interface ICustomQueryValidator {
	}
}
