/*
 * Stand-in for the reporting engine's description of a cross-tab field chosen in the wizard: the
 * field's data member.
 */
namespace DevExpress.XtraReports.Wizards.CrossTab {
	public abstract partial class CrossTabFieldInfoBase {
		public string FieldName { get; set; }
	}
}
