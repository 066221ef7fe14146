/*
 * Stand-in for the editors' localizer: a readable text built from the id.
 */
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Controls {
	public partial class Localizer {
		public static Localizer Active { get; set; } = new Localizer();
		public virtual string GetLocalizedString(StringId id) {
			string name = id.ToString();
			int i = name.IndexOf('_');
			return Regex.Replace(i < 0 ? name : name.Substring(i + 1), "(?<=[a-z])(?=[A-Z])", " ") + " {0}";
		}
	}
}
