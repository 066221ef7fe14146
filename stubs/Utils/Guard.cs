/*
 * Stand-in for the utilities' argument checks.
 */
using System;

namespace DevExpress.Utils {
	public static partial class Guard {
		public static void ArgumentNotNull(object value, string name) {
			if(value == null)
				throw new ArgumentNullException(name);
		}
		public static void ArgumentIsNotNullOrEmpty(string value, string name) {
			if(string.IsNullOrEmpty(value))
				throw new ArgumentException(name);
		}
	}
}
