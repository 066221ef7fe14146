/*
 * Stand-in for the printing library's tracer: an error is written to the trace listeners under a
 * category.
 */
using System;
using System.Diagnostics;

namespace DevExpress.XtraPrinting {
	public static partial class Tracer {
		public static void TraceError(string category, Exception exception) {
			Trace.TraceError("{0}: {1}", category, exception);
		}
	}
}
