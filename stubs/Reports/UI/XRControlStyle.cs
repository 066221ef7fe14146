/*
 * Stand-in for the reporting engine's control style: a named set of colors a control takes by
 * the style's name. A disposed style leaves the style sheet that holds it.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(false)]
	public partial class XRControlStyle : Component, ICloneable {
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
		[Browsable(false)]
		public XRControlStyleSheet Owner { get; internal set; }
		public bool PropertiesEqual(XRControlStyle style) {
			return style != null && BackColor == style.BackColor && ForeColor == style.ForeColor;
		}
		public object Clone() {
			return new XRControlStyle() { BackColor = BackColor, ForeColor = ForeColor };
		}
		protected override void Dispose(bool disposing) {
			if(disposing && Owner != null)
				Owner.Remove(this);
			base.Dispose(disposing);
		}
	}
}
