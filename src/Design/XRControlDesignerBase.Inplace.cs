/*
 * Mouse-target helpers of the control designers: whether the view's cursor is one of several,
 * whether a control is the first or last of its parent's controls, and selecting components.
 */
using System.Collections;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesignerBase {
		public static bool CursorEquals(params Cursor[] cursors) {
			foreach(Cursor cursor in cursors)
				if(CursorEquals(cursor))
					return true;
			return false;
		}
		public static bool IsFirstChild(XRControl control) {
			return control != null && control.Parent != null && control.Parent.Controls.IndexOf(control) == 0;
		}
		public static bool IsLastChild(XRControl control) {
			return control != null && control.Parent != null && control.Parent.Controls.IndexOf(control) == control.Parent.Controls.Count - 1;
		}
		public void SelectComponents(IEnumerable components, SelectionTypes selectionType) {
			ISelectionService selectionService = GetService(typeof(ISelectionService)) as ISelectionService;
			selectionService?.SetSelectedComponents(components.Cast<object>().ToArray(), selectionType);
		}
	}
}
