/*
 * Maps a report type to another Type and supplies a default report instance.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UserDesigner {
	public interface ReportTypeService {
		Type GetType(Type reportType);
		XtraReport GetDefaultReport();
	}
}
