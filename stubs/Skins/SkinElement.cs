/*
 * Stand-in for the UI-control suite's skin element: one named painted part of a skin, a flat fill
 * in its back colour with its colours and named properties.
 */
using System.Drawing;

namespace DevExpress.Skins {
	public partial class SkinElement {
		public SkinElement(Skin owner, string name) {
			Owner = owner;
			ElementName = name;
		}
		public Skin Owner { get; }
		public string ElementName { get; }
		public SkinColor Color { get; } = new SkinColor() { BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText };
		public SkinProperties Properties { get; } = new SkinProperties();
	}
}
