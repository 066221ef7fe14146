/*
 * Stand-in for the data layer's service that lists and adds the report parameters a query can use.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;

namespace DevExpress.DataAccess.Wizard.Services {
	public interface IParameterService {
		IParameter CreateParameter(Type type);
		void AddParameter(IParameter parameter);
		bool CanCreateParameters { get; }
		IEnumerable<IParameter> Parameters { get; }
		string AddParameterString { get; }
		string CreateParameterString { get; }
	}
}
