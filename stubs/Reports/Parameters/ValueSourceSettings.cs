/*
 * Stand-in for the reporting engine's base of a parameter's value source.
 */
namespace DevExpress.XtraReports.Parameters {
	public abstract partial class ValueSourceSettings {
		public Parameter Parameter { get; internal set; }
	}
}
