/*
 * Stand-in for the data-access library's supplier over a given list of parameters.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;

namespace DevExpress.DataAccess.Native {
	public partial class ParameterSupplier : IParameterSupplierBase {
		readonly List<IParameter> parameters;
		public ParameterSupplier(IEnumerable<IParameter> parameters) {
			this.parameters = parameters.ToList();
		}
		public IEnumerable<IParameter> GetIParameters() {
			return parameters;
		}
	}
}
