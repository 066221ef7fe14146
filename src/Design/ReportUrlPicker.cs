/*
 * Supplies a picker whose item list is the array of names given to its constructor, returned
 * unchanged each time.
 */
namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;
	using DevExpress.XtraReports.UI;

	public class ReportUrlPicker : PickerBase {
		string[] standardNames;

		public ReportUrlPicker(string[] standardNames) {
			this.standardNames = standardNames;
		}

		protected override string[] GetItemNames() {
			return standardNames;
		}
	}
}
