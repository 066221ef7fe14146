/*
 * Stand-in for the reporting engine's description of a control property an expression can set:
 * the events in which the expression runs.
 */
namespace DevExpress.XtraReports.Expressions {
	public partial class ExpressionBindingDescription {
		public ExpressionBindingDescription(string[] eventNames) {
			EventNames = eventNames;
		}
		public string[] EventNames { get; }
	}
}
