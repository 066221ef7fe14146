/*
 * Stand-in for an editor's list of buttons.
 */
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls {
	public partial class EditorButtonCollection : List<EditorButton> {
	}
}
