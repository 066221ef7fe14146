/*
 * Stand-in for the UI suite's panel around a type-picker tree in a drop-down.
 */
using System.Windows.Forms;

namespace DevExpress.Design.TypePickEditor {
	public partial class TypePickerPanel : Panel {
		public TypePickerPanel(TypePickerTreeView picker) {
			Picker = picker;
			Height = 250;
			picker.Dock = DockStyle.Fill;
			Controls.Add(picker);
		}
		public TypePickerTreeView Picker { get; }
	}
}
