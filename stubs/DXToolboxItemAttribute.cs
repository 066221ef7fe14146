/*
 * Stand-in for the suite's toolbox-visibility attribute.
 */
using System.ComponentModel;

namespace DevExpress {
	public partial class DXToolboxItemAttribute : ToolboxItemAttribute {
		public DXToolboxItemAttribute(bool defaultType) : base(defaultType) {
		}
	}
}
