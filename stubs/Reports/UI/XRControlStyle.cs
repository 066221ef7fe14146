/*
 * Stand-in for the reporting engine's control style: a named set of appearance settings controls
 * can use. A setting counts as set once assigned, until it is reset; the colors are edited in the
 * designer by the project's style color editor, and the style by the project's style designer. It
 * keeps its name when it leaves the designer, so the controls using it can be told.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(false)]
	[Designer("DevExpress.XtraReports.Design.XRControlStyleDesigner, Designer")]
	public partial class XRControlStyle : Component, ICloneable {
		const string ColorEditor = "DevExpress.XtraReports.Design.XrControlStyleColorEditor, Designer";
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		string name;
		T Get<T>(string name, T unset) {
			return values.TryGetValue(name, out object value) ? (T)value : unset;
		}
		void Set(string name, object value) {
			values[name] = value;
		}
		public override ISite Site {
			get { return base.Site; }
			set {
				if(base.Site != null)
					name = base.Site.Name;
				base.Site = value;
			}
		}
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		public TextAlignment TextAlignment { get { return Get("TextAlignment", TextAlignment.TopLeft); } set { Set("TextAlignment", value); } }
		[Editor(ColorEditor, typeof(UITypeEditor))]
		public Color ForeColor { get { return Get("ForeColor", Color.Empty); } set { Set("ForeColor", value); } }
		[Editor(ColorEditor, typeof(UITypeEditor))]
		public Color BackColor { get { return Get("BackColor", Color.Empty); } set { Set("BackColor", value); } }
		[Editor(ColorEditor, typeof(UITypeEditor))]
		public Color BorderColor { get { return Get("BorderColor", Color.Empty); } set { Set("BorderColor", value); } }
		public BorderSide Borders { get { return Get("Borders", BorderSide.None); } set { Set("Borders", value); } }
		public BorderDashStyle BorderDashStyle { get { return Get("BorderDashStyle", BorderDashStyle.Solid); } set { Set("BorderDashStyle", value); } }
		public float BorderWidth { get { return Get("BorderWidth", 1f); } set { Set("BorderWidth", value); } }
		public Font Font { get { return Get<Font>("Font", null); } set { Set("Font", value); } }
		public PaddingInfo Padding { get { return Get("Padding", new PaddingInfo(0, 0, 0, 0)); } set { Set("Padding", value); } }
		[Browsable(false)]
		public bool IsSetTextAlignment { get { return values.ContainsKey("TextAlignment"); } }
		[Browsable(false)]
		public bool IsSetForeColor { get { return values.ContainsKey("ForeColor"); } }
		[Browsable(false)]
		public bool IsSetBackColor { get { return values.ContainsKey("BackColor"); } }
		[Browsable(false)]
		public bool IsSetBorderColor { get { return values.ContainsKey("BorderColor"); } }
		[Browsable(false)]
		public bool IsSetBorders { get { return values.ContainsKey("Borders"); } }
		[Browsable(false)]
		public bool IsSetBorderDashStyle { get { return values.ContainsKey("BorderDashStyle"); } }
		[Browsable(false)]
		public bool IsSetBorderWidth { get { return values.ContainsKey("BorderWidth"); } }
		[Browsable(false)]
		public bool IsSetFont { get { return values.ContainsKey("Font"); } }
		[Browsable(false)]
		public bool IsSetPadding { get { return values.ContainsKey("Padding"); } }
		public void ResetTextAlignment() { values.Remove("TextAlignment"); }
		public void ResetForeColor() { values.Remove("ForeColor"); }
		public void ResetBackColor() { values.Remove("BackColor"); }
		public void ResetBorderColor() { values.Remove("BorderColor"); }
		public void ResetBorders() { values.Remove("Borders"); }
		public void ResetBorderDashStyle() { values.Remove("BorderDashStyle"); }
		public void ResetBorderWidth() { values.Remove("BorderWidth"); }
		public void ResetFont() { values.Remove("Font"); }
		public void ResetPadding() { values.Remove("Padding"); }
		[Browsable(false)]
		public XRControlStyleSheet Owner { get; internal set; }
		public bool PropertiesEqual(XRControlStyle style) {
			if(style == null || style.values.Count != values.Count)
				return false;
			foreach(KeyValuePair<string, object> pair in values)
				if(!style.values.TryGetValue(pair.Key, out object value) || !Equals(value, pair.Value))
					return false;
			return true;
		}
		public object Clone() {
			XRControlStyle style = new XRControlStyle();
			foreach(KeyValuePair<string, object> pair in values)
				style.values[pair.Key] = pair.Value;
			return style;
		}
		protected override void Dispose(bool disposing) {
			if(disposing && Owner != null)
				Owner.Remove(this);
			base.Dispose(disposing);
		}
	}
}
