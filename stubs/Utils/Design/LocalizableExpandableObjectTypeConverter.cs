/*
 * Stand-in for the UI suite's expandable-object converter whose property names may be localized:
 * the property grid shows the object's properties as sub-rows.
 */
using System.ComponentModel;

namespace DevExpress.Utils.Design {
	public partial class LocalizableExpandableObjectTypeConverter : ExpandableObjectConverter {
	}
}
