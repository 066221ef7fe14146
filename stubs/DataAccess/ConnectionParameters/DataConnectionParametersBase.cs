/*
 * Stand-in for the data layer's base of the parameters of a data connection.
 */
namespace DevExpress.DataAccess.ConnectionParameters {
	public abstract partial class DataConnectionParametersBase {
	}
}
