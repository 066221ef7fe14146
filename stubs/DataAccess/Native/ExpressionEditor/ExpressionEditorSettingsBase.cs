/*
 * Stand-in for the expression editor's settings: the caption and the type the expression yields.
 */
using System;

namespace DevExpress.DataAccess.Native.ExpressionEditor {
	public partial class ExpressionEditorSettingsBase {
		public string Caption { get; set; } = "Expression Editor";
		public Type ResultType { get; set; }
	}
}
