/*
 * Service of the report's data bindings, found through the designer host: whether controls take
 * data through bindings or expressions.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public interface IDataBindingService {
		DataBindingMode Mode { get; }
	}
}
