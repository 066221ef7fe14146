/*
 * Stand-in for the printing layer's string helpers: a format string is checked by formatting a
 * value with it, and a wrong one throws a FormatException.
 */
using System;

namespace DevExpress.XtraPrinting.Native {
	public static partial class StringHelper {
		public static void ValidateFormatString(string formatString) {
			if(string.IsNullOrEmpty(formatString))
				return;
			string.Format(formatString, 0);
		}
	}
}
