/*
 * Service that finds the mouse target for a report control or a designer, and creates a selection
 * item for a control.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
	public interface IMouseTargetService {
		IMouseTarget GetMouseTarget(XRControl control);
		IMouseTarget GetMouseTarget(System.ComponentModel.Design.IDesigner designer);
		SelectionItemBase CreateSelectionItem(XRControl control);
	}
}
