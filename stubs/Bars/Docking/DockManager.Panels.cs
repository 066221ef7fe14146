/*
 * Stand-in for the docking library's dock manager: adding a panel docks it on the manager's form,
 * and the panels keep the form's edges when other controls fill the rest, inside the bars docked at
 * the form's top and bottom.
 */
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking {
	public partial class DockManager {
		ContainerControl hookedForm;
		public void AddPanel(DockPanel panel) {
			if(panels.Contains(panel))
				return;
			panels.Add(panel);
			panel.DockManager = this;
			if(Form != null) {
				if(hookedForm != Form) {
					hookedForm = Form;
					Form.ControlAdded += (s, e) => KeepPanelsAtEdges();
				}
				Form.Controls.Add(panel);
				KeepPanelsAtEdges();
			}
		}
		void KeepPanelsAtEdges() {
			foreach(Control panel in panels)
				if(panel.Parent == hookedForm)
					panel.SendToBack();
			foreach(Control control in hookedForm.Controls.Cast<Control>().ToList())
				if(!panels.Contains(control) && (control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom))
					control.SendToBack();
		}
	}
}
