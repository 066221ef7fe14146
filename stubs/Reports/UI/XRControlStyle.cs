/*
 * Stand-in for the reporting engine's control style: a named set of colors controls can use. A
 * color counts as set once assigned, until it is reset; the colors are edited in the designer by
 * the project's style color editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(false)]
	public partial class XRControlStyle : Component, ICloneable {
		const string ColorEditor = "DevExpress.XtraReports.Design.XrControlStyleColorEditor, Designer";
		string name;
		Color backColor = Color.Empty;
		Color foreColor = Color.Empty;
		Color borderColor = Color.Empty;
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		[Editor(ColorEditor, typeof(UITypeEditor))]
		public Color BackColor { get { return backColor; } set { backColor = value; IsSetBackColor = true; } }
		[Editor(ColorEditor, typeof(UITypeEditor))]
		public Color ForeColor { get { return foreColor; } set { foreColor = value; IsSetForeColor = true; } }
		[Editor(ColorEditor, typeof(UITypeEditor))]
		public Color BorderColor { get { return borderColor; } set { borderColor = value; IsSetBorderColor = true; } }
		[Browsable(false)]
		public bool IsSetBackColor { get; private set; }
		[Browsable(false)]
		public bool IsSetForeColor { get; private set; }
		[Browsable(false)]
		public bool IsSetBorderColor { get; private set; }
		[Browsable(false)]
		public XRControlStyleSheet Owner { get; internal set; }
		public bool PropertiesEqual(XRControlStyle style) {
			return style != null && BackColor == style.BackColor && ForeColor == style.ForeColor && BorderColor == style.BorderColor;
		}
		public object Clone() {
			XRControlStyle style = new XRControlStyle();
			if(IsSetBackColor)
				style.BackColor = BackColor;
			if(IsSetForeColor)
				style.ForeColor = ForeColor;
			if(IsSetBorderColor)
				style.BorderColor = BorderColor;
			return style;
		}
		protected override void Dispose(bool disposing) {
			if(disposing && Owner != null)
				Owner.Remove(this);
			base.Dispose(disposing);
		}
		public void ResetBackColor() {
			backColor = Color.Empty;
			IsSetBackColor = false;
		}
		public void ResetForeColor() {
			foreColor = Color.Empty;
			IsSetForeColor = false;
		}
		public void ResetBorderColor() {
			borderColor = Color.Empty;
			IsSetBorderColor = false;
		}
	}
}
