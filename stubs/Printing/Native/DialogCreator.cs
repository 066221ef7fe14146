/*
 * Stand-in for the printing library's factory of file dialogs: each wraps the Windows Forms dialog.
 */
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;

namespace DevExpress.XtraPrinting.Native {
	public static partial class DialogCreator {
		public static IOpenFileDialog CreateOpenFileDialog() {
			return new FileDialogWrapper(new OpenFileDialog());
		}
		public static ISaveFileDialog CreateSaveFileDialog() {
			return new FileDialogWrapper(new SaveFileDialog());
		}
		class FileDialogWrapper : IOpenFileDialog, ISaveFileDialog {
			readonly FileDialog dialog;
			public FileDialogWrapper(FileDialog dialog) {
				this.dialog = dialog;
			}
			public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }
			public string FileName { get { return dialog.FileName; } set { dialog.FileName = value; } }
			public int FilterIndex { get { return dialog.FilterIndex; } set { dialog.FilterIndex = value; } }
			public Utils.CommonDialogs.Internal.DialogResult ShowDialog() {
				return (Utils.CommonDialogs.Internal.DialogResult)dialog.ShowDialog();
			}
			public Utils.CommonDialogs.Internal.DialogResult ShowDialog(IWin32Window owner) {
				return (Utils.CommonDialogs.Internal.DialogResult)dialog.ShowDialog(owner);
			}
			public void Dispose() {
				dialog.Dispose();
			}
		}
	}
}
