/*
 * Stand-in for the tree list's option groups: editing, selection, view, menu and node dragging.
 */
namespace DevExpress.XtraTreeList {
	public partial class TreeListOptions {
		/// <summary>
		/// The suite splits these options among separate group classes, but this stub keeps them
		/// all in one.
		/// </summary>
		public bool Editable { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool MoveOnEdit { get; set; } = true;
		public bool MultiSelect { get; set; }
		public bool KeepSelectedOnClick { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool SelectNodesOnRightClick { get; set; }
		public DragNodesMode DragNodesMode { get; set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
		public RowImagesShowMode RowImagesShowMode { get; set; }
		public bool ShowColumns { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public bool ShowExpandCollapseItems { get; set; } = true;
	}
}
