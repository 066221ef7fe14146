/*
 * Stand-in for the arguments that let a handler set the text an editor shows for its value.
 */
using System;

namespace DevExpress.XtraEditors.Controls {
	public partial class CustomDisplayTextEventArgs : EventArgs {
		public CustomDisplayTextEventArgs(object value, string displayText) {
			Value = value;
			DisplayText = displayText;
		}
		public object Value { get; private set; }
		public string DisplayText { get; set; }
	}
}
