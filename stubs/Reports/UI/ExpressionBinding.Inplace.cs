/*
 * Stand-in for the reporting engine's expression binding: the event and property of a control's
 * text binding.
 */
namespace DevExpress.XtraReports.UI {
	public partial class ExpressionBinding {
		public const string DefaultEventName = "BeforePrint";
		public const string DefaultPropertyName = "Text";
	}
}
