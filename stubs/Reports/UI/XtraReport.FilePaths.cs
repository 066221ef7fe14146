/*
 * Stand-in for the reporting engine's report: the XML file of its data and the file its style
 * sheet is loaded from, picked in the designer by the project's file name editors.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		[DefaultValue("")]
		[Editor("DevExpress.XtraReports.Design.XmlFileNameEditor, Designer", typeof(UITypeEditor))]
		public string XmlDataPath { get; set; } = string.Empty;
		[DefaultValue("")]
		[Editor("DevExpress.XtraReports.Design.StyleSheetFileNameEditor, Designer", typeof(UITypeEditor))]
		public string StyleSheetPath { get; set; } = string.Empty;
	}
}
