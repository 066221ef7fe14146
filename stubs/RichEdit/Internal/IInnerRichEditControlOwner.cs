/*
 * Stand-in for the rich edit control's contract toward its inner control: the control that owns it.
 */
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit.Internal {
	public interface IInnerRichEditControlOwner {
		Control Control { get; }
	}
}
