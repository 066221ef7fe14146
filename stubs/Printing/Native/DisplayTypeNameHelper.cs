/*
 * Stand-in for the printing library's display names of enum values: the value's name split into
 * words (StandardBox1 gives "Standard Box 1").
 */
using System;
using System.Text.RegularExpressions;

namespace DevExpress.XtraPrinting.Native {
	public static partial class DisplayTypeNameHelper {
		public static string GetDisplayTypeName(Enum value) {
			return Regex.Replace(value.ToString(), "(?<=[a-z])(?=[A-Z0-9])", " ");
		}
	}
}
