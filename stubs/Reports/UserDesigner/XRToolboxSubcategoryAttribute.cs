/*
 * Stand-in for the reporting engine's place of a control in the toolbox: its group and its
 * position in the group.
 */
using System;

namespace DevExpress.XtraReports.UserDesigner {
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class XRToolboxSubcategoryAttribute : Attribute {
		public XRToolboxSubcategoryAttribute(int subcategory, int position) {
			Subcategory = subcategory;
			Position = position;
		}
		public int Subcategory { get; }
		public int Position { get; }
	}
}
