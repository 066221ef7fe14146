/*
 * Stand-in for the docking library's dock manager: a component attached to a form that holds the
 * form's dock panels.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking {
	public partial class DockManager : Component {
		readonly List<Control> panels = new List<Control>();
		public DockManager() { }
		public DockManager(IContainer container) : this() {
			container?.Add(this);
		}
		public ContainerControl Form { get; set; }
		public IList<Control> Panels { get { return panels; } }
	}
}
