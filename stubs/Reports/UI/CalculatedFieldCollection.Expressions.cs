/*
 * Stand-in for the reporting engine's calculated fields of a report: each field added knows the
 * report.
 */
namespace DevExpress.XtraReports.UI {
	public partial class CalculatedFieldCollection {
		public XtraReport Owner { get; set; }
		protected override void InsertItem(int index, CalculatedField item) {
			base.InsertItem(index, item);
			item.Report = Owner;
		}
	}
}
