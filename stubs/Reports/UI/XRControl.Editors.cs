/*
 * Stand-in for the reporting engine's control: the format of its text, edited in the designer by
 * the project's format string editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		[Editor("DevExpress.XtraReports.Design.FormatStringEditor, Designer", typeof(UITypeEditor))]
		public string TextFormatString { get; set; } = string.Empty;
	}
}
