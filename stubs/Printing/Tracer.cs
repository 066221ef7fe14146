/*
 * Stand-in for the printing layer's tracer: writes an error to the trace listeners under a
 * category.
 */
using System;
using System.Diagnostics;

namespace DevExpress.XtraPrinting {
	public static partial class Tracer {
		public static void TraceError(string category, Exception exception) {
			Trace.WriteLine(exception.ToString(), category);
		}
	}
}
