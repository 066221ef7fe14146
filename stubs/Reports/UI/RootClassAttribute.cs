/*
 * Stand-in for the reporting engine's mark of a report class that is designed as it is rather than
 * as a class inheriting a designed report: only the class that carries it counts, not its
 * subclasses.
 */
using System;

namespace DevExpress.XtraReports.UI {
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class RootClassAttribute : Attribute {
	}
}
