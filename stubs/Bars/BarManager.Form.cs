/*
 * Stand-in for the bars library's bar manager: the form its visible bars dock on, shown as tool
 * strips at the top.
 */
using System.Windows.Forms;

namespace DevExpress.XtraBars {
	public partial class BarManager {
		Control form;
		BarDockControl dockControl;
		public Control Form {
			get { return form; }
			set {
				if(form == value)
					return;
				if(dockControl != null) {
					form?.Controls.Remove(dockControl);
					dockControl.Dispose();
					dockControl = null;
				}
				form = value;
				if(form != null) {
					dockControl = new BarDockControl(this);
					form.Controls.Add(dockControl);
				}
			}
		}
		internal void OnItemChanged() {
			dockControl?.UpdateBars();
		}
	}
}
