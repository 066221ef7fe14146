/*
 * Stand-in for the UI-control suite's named properties of a skin or a skin element: values by name,
 * read as a colour or a flag.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Skins {
	public partial class SkinProperties : Dictionary<string, object> {
		public Color GetColor(string name) {
			object value;
			return TryGetValue(name, out value) && value is Color ? (Color)value : Color.Empty;
		}
		public bool GetBoolean(string name) {
			object value;
			return TryGetValue(name, out value) && value is bool && (bool)value;
		}
	}
}
