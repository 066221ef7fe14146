/*
 * Stand-in for the reporting engine's control style: a named set of appearance settings, each of
 * which is either set or left to the control, and can be reset. Its designer is the project's
 * XRControlStyleDesigner.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRControlStyleDesigner, Designer")]
	public partial class XRControlStyle : Component {
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		T Get<T>(string name, T unset) {
			return values.TryGetValue(name, out object value) ? (T)value : unset;
		}
		void Set(string name, object value) {
			values[name] = value;
		}
		public string Name { get; set; }
		public TextAlignment TextAlignment { get { return Get("TextAlignment", TextAlignment.TopLeft); } set { Set("TextAlignment", value); } }
		public Color ForeColor { get { return Get("ForeColor", Color.Empty); } set { Set("ForeColor", value); } }
		public Color BackColor { get { return Get("BackColor", Color.Empty); } set { Set("BackColor", value); } }
		public Color BorderColor { get { return Get("BorderColor", Color.Empty); } set { Set("BorderColor", value); } }
		public BorderSide Borders { get { return Get("Borders", BorderSide.None); } set { Set("Borders", value); } }
		public BorderDashStyle BorderDashStyle { get { return Get("BorderDashStyle", BorderDashStyle.Solid); } set { Set("BorderDashStyle", value); } }
		public float BorderWidth { get { return Get("BorderWidth", 1f); } set { Set("BorderWidth", value); } }
		public Font Font { get { return Get<Font>("Font", null); } set { Set("Font", value); } }
		public PaddingInfo Padding { get { return Get("Padding", new PaddingInfo(0, 0, 0, 0)); } set { Set("Padding", value); } }
		public bool IsSetTextAlignment { get { return values.ContainsKey("TextAlignment"); } }
		public bool IsSetForeColor { get { return values.ContainsKey("ForeColor"); } }
		public bool IsSetBackColor { get { return values.ContainsKey("BackColor"); } }
		public bool IsSetBorderColor { get { return values.ContainsKey("BorderColor"); } }
		public bool IsSetBorders { get { return values.ContainsKey("Borders"); } }
		public bool IsSetBorderDashStyle { get { return values.ContainsKey("BorderDashStyle"); } }
		public bool IsSetBorderWidth { get { return values.ContainsKey("BorderWidth"); } }
		public bool IsSetFont { get { return values.ContainsKey("Font"); } }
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
	}
}
