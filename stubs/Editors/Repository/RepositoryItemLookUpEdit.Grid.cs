/*
 * Stand-in for the lookup editor's settings: the size and rows of its drop-down list.
 */
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemLookUpEdit {
		public Size PopupFormMinSize { get; set; }
		public int DropDownRows { get; set; } = 7;
		public bool ShowFooter { get; set; } = true;
		public BestFitMode BestFitMode { get; set; }
	}
}
