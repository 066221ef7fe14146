/*
 * Stand-in for the printing library's PDF password options: the password that opens the document
 * and the one that guards its permissions.
 */
using System.ComponentModel;

namespace DevExpress.XtraPrinting {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class PdfPasswordSecurityOptions {
		public string OpenPassword { get; set; } = string.Empty;
		public string PermissionsPassword { get; set; } = string.Empty;
	}
}
