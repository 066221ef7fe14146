/*
 * Stand-in for the reporting engine's base of look-up value sources: a filter over the values.
 */
namespace DevExpress.XtraReports.Parameters {
	public abstract partial class LookUpSettings {
		public string FilterString { get; set; }
	}
}
