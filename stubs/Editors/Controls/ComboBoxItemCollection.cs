/*
 * Stand-in for the items of a combo box editor.
 */
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls {
	public partial class ComboBoxItemCollection : List<object> {
	}
}
