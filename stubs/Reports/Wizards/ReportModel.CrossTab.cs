/*
 * Stand-in for the reporting engine's report wizard model: the fields a cross-tab report shows.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.Wizards.CrossTab;

namespace DevExpress.XtraReports.Wizards {
	public partial class ReportModel {
		public List<CrossTabFieldInfoBase> CrossTabFieldInfo { get; set; } = new List<CrossTabFieldInfoBase>();
	}
}
