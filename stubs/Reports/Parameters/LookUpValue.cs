/*
 * Stand-in for the reporting engine's look-up value: a value a parameter offers, with the text
 * shown for it.
 */
namespace DevExpress.XtraReports.Parameters {
	public partial class LookUpValue {
		public object Value { get; set; }
		public string Description { get; set; }
	}
}
