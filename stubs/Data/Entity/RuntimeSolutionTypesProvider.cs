/*
 * Stand-in for the data layer's solution types provider that takes the types from a running program.
 */
using System;
using System.Collections.Generic;
using DevExpress.Entity.ProjectModel;

namespace DevExpress.Data.Entity {
	public partial class RuntimeSolutionTypesProvider : ISolutionTypesProvider {
		readonly Func<IEnumerable<Type>> getTypes;
		public RuntimeSolutionTypesProvider(Func<IEnumerable<Type>> getTypes) {
			this.getTypes = getTypes;
		}
		public IEnumerable<Type> GetTypes() {
			return getTypes();
		}
	}
}
