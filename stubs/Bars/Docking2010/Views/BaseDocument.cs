/*
 * Stand-in for the docking library's document of a tabbed view: the control it shows under a
 * caption.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking2010.Views {
	public partial class BaseDocument : Component {
		public Control Control { get; set; }
		public string Caption { get; set; } = string.Empty;
	}
}
