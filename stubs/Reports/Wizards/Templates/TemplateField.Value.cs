/*
 * Stand-in for the reporting engine's field of a report template: its value, a text or a data
 * member.
 */
namespace DevExpress.XtraReports.Wizards.Templates {
	public partial class TemplateField {
		public string Value { get; set; }
	}
}
