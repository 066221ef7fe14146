/*
 * Marks a property that the simplified property grid leaves out.
 */
using System;

namespace DevExpress.XtraReports.Design {
	[AttributeUsage(AttributeTargets.Property)]
	public class XROfficeInspiredPropertyGridIgnoreAttribute : Attribute {
	}
}
