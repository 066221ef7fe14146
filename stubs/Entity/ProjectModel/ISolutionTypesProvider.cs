/*
 * Stand-in for the entity layer's source of the types in the user's solution.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Entity.ProjectModel {
	public interface ISolutionTypesProvider {
		IEnumerable<Type> GetTypes();
	}
}
