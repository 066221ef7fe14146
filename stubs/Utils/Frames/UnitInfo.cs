/*
 * Stand-in for the UI suite's unit of measure offered in a settings dialog, with its shown name.
 */
using System.Drawing;

namespace DevExpress.Utils.Frames {
	public partial class UnitInfo {
		public UnitInfo(GraphicsUnit unit, string name) {
			Unit = unit;
			Name = name;
		}
		public GraphicsUnit Unit { get; }
		public string Name { get; }
		public override string ToString() {
			return Name;
		}
	}
}
