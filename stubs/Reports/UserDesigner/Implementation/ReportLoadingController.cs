/*
 * Stand-in for the reporting engine's check before a stored report layout is loaded into the
 * designer: the stream must be readable and hold data, and the file must be a layout file.
 */
using System;
using System.ComponentModel.Design;
using System.IO;

namespace DevExpress.XtraReports.UserDesigner.Implementation {
	public partial class ReportLoadingController {
		readonly IDesignerHost host;
		public ReportLoadingController(IDesignerHost host) {
			this.host = host;
		}
		public bool CanLoadReport(Stream stream, string url) {
			if(host == null || stream == null || !stream.CanRead || (stream.CanSeek && stream.Length == 0))
				return false;
			return string.Equals(Path.GetExtension(url), ".repx", StringComparison.OrdinalIgnoreCase);
		}
	}
}
