/*
 * Stand-in for the UI suite's check of the value typed into a container's in-place editor: a
 * handler may change the value or mark it invalid.
 */
using System;

namespace DevExpress.XtraEditors.Controls {
	public partial class BaseContainerValidateEditorEventArgs : EventArgs {
		public BaseContainerValidateEditorEventArgs(object value) {
			Value = value;
		}
		public object Value { get; set; }
		public bool Valid { get; set; } = true;
		public string ErrorText { get; set; }
	}
}
