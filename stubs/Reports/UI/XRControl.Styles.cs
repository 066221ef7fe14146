/*
 * Stand-in for the reporting engine's styling of a control: the names of its style and of its
 * odd and even row styles, and the formatting rules it refers to.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		FormattingRuleCollection formattingRules;
		public string StyleName { get; set; } = string.Empty;
		public string OddStyleName { get; set; } = string.Empty;
		public string EvenStyleName { get; set; } = string.Empty;
		[Browsable(false)]
		public IEnumerable<string> AllStyleNames { get { return new[] { StyleName, OddStyleName, EvenStyleName }.Where(name => !string.IsNullOrEmpty(name)); } }
		public FormattingRuleCollection FormattingRules { get { return formattingRules ?? (formattingRules = new FormattingRuleCollection()); } }
	}
}
