/*
 * Stand-in for the UI suite's enum helpers: the values of an enum type.
 */
using System;

namespace DevExpress.Utils {
	public static partial class EnumExtensions {
		public static Array GetValues(Type enumType) {
			return Enum.GetValues(enumType);
		}
	}
}
