/*
 * Stand-in for the UI suite's settings of a collection editor form: whether several items can be
 * selected at once, and the preview pane shown beside the property grid.
 */
using DevExpress.Utils.Design.Internal;

namespace DevExpress.Utils.Design {
	public partial class UISettings {
		public bool AllowMultiSelect { get; set; }
		public IDXCollectionEditorPreviewControl PreviewControl { get; set; }
	}
}
