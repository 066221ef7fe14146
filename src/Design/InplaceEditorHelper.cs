/*
 * Resolves an embedded field of a text control to the data it names: the report's data source and
 * the field's member under the report's data member.
 */
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class InplaceEditorHelper {
		readonly XRFieldEmbeddableControl control;
		public InplaceEditorHelper(XRFieldEmbeddableControl control) {
			this.control = control;
		}
		public DataPair GetDataPair(MailMergeFieldInfo info) {
			XtraReportBase report = control.Report;
			if(info == null || report == null || report.DataSource == null)
				return null;
			string member = string.IsNullOrEmpty(report.DataMember) ? info.DisplayName : report.DataMember + "." + info.DisplayName;
			return new DataPair(report.DataSource, member);
		}
	}
}
