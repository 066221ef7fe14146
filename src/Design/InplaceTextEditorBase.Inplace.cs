/*
 * The in-place editor's text as edited, its selection set in one call, and the component-change
 * notifications that make a commit undoable.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public abstract partial class InplaceTextEditorBase {
		public string Text { get { return CurrentText; } }
		public void SetSelection(int start, int length) {
			SelectionStart = start;
			SelectionLength = length;
		}
		protected static void RaiseComponentChanging(IComponentChangeService changeService, IComponent component, string propName) {
			XRControlDesignerBase.RaiseComponentChanging(changeService, component, propName);
		}
		protected static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component) {
			XRControlDesignerBase.RaiseComponentChanged(changeService, component);
		}
	}
}
