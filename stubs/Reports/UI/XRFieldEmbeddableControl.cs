/*
 * Stand-in for the reporting engine's base of text controls whose text can hold embedded field
 * names in square brackets, such as "[Name]".
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.UI {
	public partial class XRFieldEmbeddableControl : XRControl {
		public bool HasEmbeddedFieldNames() {
			return !string.IsNullOrEmpty(Text) && Regex.IsMatch(Text, @"\[[^\[\]]+\]");
		}
	}
}
