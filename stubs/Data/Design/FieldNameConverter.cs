/*
 * Stand-in for the data layer's converter of data field names: a field name is edited as text.
 */
using System.ComponentModel;

namespace DevExpress.Data.Design {
	public partial class FieldNameConverter : StringConverter {
	}
}
