/*
 * Stand-in for the reporting engine's expression editor settings: whether aggregate functions are
 * offered.
 */
namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public partial class ExpressionEditorSettings {
		public bool HideAggregateFunctions { get; set; }
	}
}
