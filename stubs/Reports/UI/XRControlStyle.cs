/*
 * Stand-in for the reporting engine's control style: a named set of colors controls can use.
 */
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlStyle : Component {
		string name;
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		public Color BackColor { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
	}
}
