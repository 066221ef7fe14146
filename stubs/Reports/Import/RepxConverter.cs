/*
 * Stand-in for the reporting engine's converter of a stored report layout: reads the report that
 * the layout stream holds, in the form the gallery stand-ins write components; a layout without a
 * report is refused as malformed.
 */
using System.IO;
using System.Linq;
using System.Xml;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Import {
	public partial class RepxConverter {
		public XtraReport Convert(Stream stream) {
			using(MemoryStream buffer = new MemoryStream()) {
				stream.CopyTo(buffer);
				return ComponentContent.Read(buffer.ToArray()).OfType<XtraReport>().FirstOrDefault() ?? throw new XmlException("The layout holds no report.");
			}
		}
	}
}
