/*
 * Service of the report's data bindings, found through the designer host.
 */
namespace DevExpress.XtraReports.Design {
	public interface IDataBindingService {
	}
}
