/*
 * Stand-in for the arguments of an element picked for insertion into the expression.
 */
using System;

namespace DevExpress.Data.Controls.ExpressionEditor {
	public partial class IntelliElementSelectedEventArgs : EventArgs {
		public IntelliElementSelectedEventArgs(string text) {
			Text = text;
		}
		public string Text { get; private set; }
	}
}
