/*
 * Stand-in for the reporting engine's formatting rule: a named condition controls refer to. A
 * disposed rule leaves the rule sheet and the controls that refer to it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(false)]
	public partial class FormattingRule : Component, ICloneable {
		string name;
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		[Editor("DevExpress.XtraReports.Design.FormattingRuleExpressionEditor, Designer", typeof(UITypeEditor))]
		public string Condition { get; set; } = string.Empty;
		[Browsable(false)]
		public FormattingRuleSheet Owner { get; internal set; }
		object ICloneable.Clone() {
			return new FormattingRule() { Condition = Condition };
		}
		protected override void Dispose(bool disposing) {
			if(disposing && Owner != null)
				Owner.Remove(this);
			base.Dispose(disposing);
		}
	}
}
