/*
 * Stand-in for the reporting engine's report: its calculated fields, formatting rule sheet and
 * style sheet, edited in the designer by the project's calculated field, rule sheet and style
 * sheet editors.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		readonly CalculatedFieldCollection calculatedFields = new CalculatedFieldCollection();
		public XtraReport() {
			formattingRuleSheet = new FormattingRuleSheet(this);
			calculatedFields.Owner = this;
			styleSheet = new XRControlStyleSheet(this);
		}
		[Editor("DevExpress.XtraReports.Design.CalculatedFieldCollectionEditor, Designer", typeof(UITypeEditor))]
		public CalculatedFieldCollection CalculatedFields { get { return calculatedFields; } }
		readonly FormattingRuleSheet formattingRuleSheet;
		[Editor("DevExpress.XtraReports.Design.FormattingRuleSheetEditor, Designer", typeof(UITypeEditor))]
		public FormattingRuleSheet FormattingRuleSheet { get { return formattingRuleSheet; } }
		readonly XRControlStyleSheet styleSheet;
		[Editor("DevExpress.XtraReports.Design.XRControlStylesEditor, Designer", typeof(UITypeEditor))]
		public XRControlStyleSheet StyleSheet { get { return styleSheet; } }
	}
}
