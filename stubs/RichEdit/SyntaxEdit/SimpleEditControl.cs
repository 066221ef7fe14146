/*
 * Stand-in for the suite's simple rich edit control: a rich edit control whose Initialize makes
 * its inner control and its vertical scroll bar through the overridable factory methods, and
 * whose look and feel the scroll bars may follow.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Office.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.XtraRichEdit.SyntaxEdit {
	public partial class SimpleEditControl : RichEditControl, IInnerRichEditControlOwner {
		public SimpleEditControl(bool showScrollBars) {
			ScrollBars = showScrollBars ? RichTextBoxScrollBars.None : RichTextBoxScrollBars.Both;
			ShowScrollBars = showScrollBars;
		}
		bool ShowScrollBars { get; set; }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
		public InnerRichEditControl InnerControl { get; private set; }
		public IOfficeScrollbar VerticalScrollBar { get; private set; }
		Control IInnerRichEditControlOwner.Control { get { return this; } }
		protected void Initialize() {
			InnerControl = CreateInnerControl();
			if(ShowScrollBars)
				VerticalScrollBar = CreateScrollBarCore(new VScrollBarBase() { Dock = DockStyle.Right });
		}
		protected virtual InnerRichEditControl CreateInnerControl() {
			return new InnerRichEditControl(this);
		}
		protected virtual IOfficeScrollbar CreateScrollBarCore(ScrollBarBase scrollBar) {
			Controls.Add(scrollBar);
			return new WinFormsOfficeScrollbar(scrollBar);
		}
	}
}
