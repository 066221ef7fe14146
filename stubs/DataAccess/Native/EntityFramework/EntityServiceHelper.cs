/*
 * Stand-in for the data layer's helper that lists the public types of an assembly that pass a filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DevExpress.DataAccess.Native.EntityFramework {
	public static partial class EntityServiceHelper {
		public static IEnumerable<Type> GetTypes(Assembly assembly, Func<Type, bool> filter) {
			if(assembly == null)
				return new Type[0];
			return assembly.GetExportedTypes().Where(filter).ToArray();
		}
	}
}
