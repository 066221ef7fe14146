/*
 * Stand-in for the reporting engine's helper that lists the parameters a query can bind to: each
 * parameter, a range parameter as its start and end parameters.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;

namespace DevExpress.XtraReports.Parameters {
	public static partial class ParameterCollectionExtensions {
		public static IEnumerable<IParameter> GetActualParameters(this IEnumerable<Parameter> parameters) {
			return parameters.SelectMany(parameter => parameter.IsRangeParameter ? parameter.AllParameters().Skip(1) : new[] { parameter }).Cast<IParameter>().ToArray();
		}
	}
}
