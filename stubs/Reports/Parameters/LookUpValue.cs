/*
 * Stand-in for the reporting engine's look-up value: a value with its description.
 */
namespace DevExpress.XtraReports.Parameters {
	public partial class LookUpValue {
		public LookUpValue() {
		}
		public LookUpValue(object value, string description) {
			Value = value;
			Description = description;
		}
		public object Value { get; set; }
		public string Description { get; set; }
	}
}
