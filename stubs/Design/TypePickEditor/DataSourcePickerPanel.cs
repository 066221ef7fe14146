/*
 * Stand-in for the UI suite's type-picker panel for data sources: the picker tree with a caption
 * line below it.
 */
using System.Windows.Forms;

namespace DevExpress.Design.TypePickEditor {
	public partial class DataSourcePickerPanel : TypePickerPanel {
		public DataSourcePickerPanel(TypePickerTreeView picker, string caption) : base(picker) {
			CaptionLabel = new Label() { Name = "captionLabel", Text = caption, Dock = DockStyle.Bottom, AutoSize = false, Height = 20 };
			Controls.Add(CaptionLabel);
		}
		public Label CaptionLabel { get; }
	}
}
