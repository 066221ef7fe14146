/*
 * Stand-in for the reporting engine's report, its layout saving: the report with its bands and
 * controls written to a layout file in the form the layout converter stand-in reads.
 */
using System.ComponentModel;
using System.IO;
using DevExpress.XtraReports.ReportGallery;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		public void SaveLayout(string fileName) {
			File.WriteAllBytes(fileName, ComponentContent.Write(new IComponent[] { this }));
		}
	}
}
