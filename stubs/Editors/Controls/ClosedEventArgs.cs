/*
 * Stand-in for the editors' arguments of a closed popup: how it was closed.
 */
using System;

namespace DevExpress.XtraEditors.Controls {
	public partial class ClosedEventArgs : EventArgs {
		public ClosedEventArgs(PopupCloseMode closeMode) {
			CloseMode = closeMode;
		}
		public PopupCloseMode CloseMode { get; private set; }
	}
}
