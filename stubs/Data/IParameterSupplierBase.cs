/*
 * Stand-in for the data layer's contract of an object that supplies parameters.
 */
using System.Collections.Generic;

namespace DevExpress.Data {
	public interface IParameterSupplierBase {
		IEnumerable<IParameter> GetIParameters();
	}
}
