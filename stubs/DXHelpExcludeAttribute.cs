/*
 * Stand-in for the UI-control suite's mark of an API element left out of the help.
 */
using System;

namespace DevExpress {
	[AttributeUsage(AttributeTargets.All)]
	public partial class DXHelpExcludeAttribute : Attribute {
		public DXHelpExcludeAttribute(bool exclude) {
			Exclude = exclude;
		}
		public bool Exclude { get; private set; }
	}
}
