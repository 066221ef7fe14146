/*
 * Stand-in for the vertical grid library's localizer: a readable text built from each id.
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraVerticalGrid.Localization {
	public partial class VGridLocalizer {
		static readonly VGridLocalizer active = new VGridLocalizer();
		public static VGridLocalizer Active { get { return active; } }
		public string GetLocalizedString(VGridStringId id) {
			return Regex.Replace(Regex.Replace(id.ToString(), "MenuItem$", string.Empty), "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
