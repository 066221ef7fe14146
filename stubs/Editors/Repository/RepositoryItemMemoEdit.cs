/*
 * Stand-in for the editors' multi-line text editor settings: the scroll bars the editor shows.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit {
		ScrollBars scrollBars = ScrollBars.Vertical;
		public override string EditorTypeName { get { return "MemoEdit"; } }
		public ScrollBars ScrollBars {
			get { return scrollBars; }
			set {
				if(scrollBars == value)
					return;
				scrollBars = value;
				ScrollBarsChanged?.Invoke(this, System.EventArgs.Empty);
			}
		}
		internal event System.EventHandler ScrollBarsChanged;
		public override BaseEdit CreateEditor() {
			return new MemoEdit();
		}
	}
}
