/*
 * Stand-in for the UI suite's look of a control's context button panels.
 */
using System.Drawing;

namespace DevExpress.Utils {
	public partial class ContextItemCollectionOptions {
		public Color BottomPanelColor { get; set; }
	}
}
