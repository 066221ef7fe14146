/*
 * Stand-in for the reporting engine's list of a report's parameters.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Parameters {
	public partial class ParameterCollection : Collection<Parameter> {
		public void AddRange(IEnumerable<Parameter> parameters) {
			foreach(Parameter parameter in parameters)
				Add(parameter);
		}
		public Parameter this[string name] {
			get {
				foreach(Parameter parameter in this)
					if(parameter.Name == name)
						return parameter;
				return null;
			}
		}
	}
}
