/*
 * Stand-in for the reporting engine's collection of a control's child controls.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlCollection : OwnedCollection<XRControl> {
		public XRControlCollection(XRControl owner) : base(owner) { }
	}
}
