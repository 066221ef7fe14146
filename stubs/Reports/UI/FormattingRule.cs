/*
 * Stand-in for the reporting engine's formatting rule: a named condition under which controls
 * that use the rule change their look.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class FormattingRule : Component {
		string name;
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		public string Condition { get; set; } = string.Empty;
	}
}
