/*
 * Stand-in for the utilities' argument checks: a value the given condition accepts.
 */
using System;

namespace DevExpress.Utils {
	public static partial class Guard {
		public static void ArgumentMatch<T>(T value, string name, Func<T, bool> predicate) {
			if(!predicate(value))
				throw new ArgumentException(name);
		}
	}
}
