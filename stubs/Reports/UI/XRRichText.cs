/*
 * Stand-in for the reporting engine's rich-text control: a control holding RTF or HTML content,
 * loaded from a string or from an .rtf or .html file.
 */
using System.IO;
using System;

namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRRichText : XRFieldEmbeddableControl {
		public string Rtf { get; set; }
		public string Html { get; set; }
		public void LoadFile(string fileName) {
			string extension = Path.GetExtension(fileName).ToLowerInvariant();
			if(extension == ".rtf")
				Rtf = File.ReadAllText(fileName);
			else if(extension == ".htm" || extension == ".html")
				Html = File.ReadAllText(fileName);
			else
				throw new NotSupportedException("This stand-in reads only .rtf and .html files: " + fileName);
		}
	}
}
