/*
 * Stand-in for the reporting engine's field of a report template: whether its value is bound to
 * a data member.
 */
namespace DevExpress.XtraReports.Wizards.Templates {
	public partial class TemplateField {
		public bool IsBindingValue { get; set; }
	}
}
