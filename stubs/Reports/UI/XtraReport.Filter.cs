/*
 * Stand-in for the reporting engine's report as the supplier of the parameters a filter may refer
 * to: each parameter and those it is made of.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport : IParameterSupplierBase {
		public IEnumerable<IParameter> GetIParameters() {
			return Parameters.SelectMany(p => p.AllParameters()).Cast<IParameter>().ToList();
		}
	}
}
