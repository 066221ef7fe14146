/*
 * Stand-in for the UI suite's converter of a Boolean shown in a property grid.
 */
using System.ComponentModel;

namespace DevExpress.Utils.Design {
	public partial class BooleanTypeConverter : BooleanConverter {
	}
}
