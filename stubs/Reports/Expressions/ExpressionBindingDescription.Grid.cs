/*
 * Stand-in for the reporting engine's description of a control property an expression can set:
 * whether the property itself is bindable, its bindable sub-properties, the scope that groups it
 * with others and its position in the expression list.
 */
namespace DevExpress.XtraReports.Expressions {
	public partial class ExpressionBindingDescription {
		public ExpressionBindingDescription(string[] eventNames, int position, string[] bindableProperties, string scopeName = null, bool bindable = true) : this(eventNames) {
			Position = position;
			BindableProperties = bindableProperties ?? new string[0];
			ScopeName = scopeName;
			Bindable = bindable;
		}
		public bool Bindable { get; private set; } = true;
		public string[] BindableProperties { get; private set; } = new string[0];
		public string ScopeName { get; private set; }
		public int Position { get; private set; } = -1;
	}
}
