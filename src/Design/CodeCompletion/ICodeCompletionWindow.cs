/*
 * A contract for a popup completion list shown at a point under an owner window. The list is
 * navigated by item or by page, and it reports the selection and double-clicks.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Design.CodeCompletion
{
    using System.Windows.Forms;
    using System.Drawing;

    public interface ICodeCompletionWindow
    {
        event MouseEventHandler MouseDoubleClick;

        bool IsShowing { get; }

        string SelectedItem { get; }

        int SelectedIndex { get; set; }

        void Show(ICollection<Completion> completions, Point point, IWin32Window owner);

        void Hide();

        void MoveUp(bool page);

        void MoveDown(bool page);
    }
}
