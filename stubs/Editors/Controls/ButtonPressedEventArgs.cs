/*
 * Stand-in for the arguments of an editor button press.
 */
using System;

namespace DevExpress.XtraEditors.Controls {
	public partial class ButtonPressedEventArgs : EventArgs {
		public ButtonPressedEventArgs(EditorButton button) {
			Button = button;
		}
		public EditorButton Button { get; private set; }
	}
}
