/*
 * Stand-in for the reporting engine's cross-tab cell: a cell of the cross-tab that holds it,
 * showing one of its fields (a header of a row or column field, or a value of a data field) by
 * that field's name as its text.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.CrossTab {
	[ToolboxItem(false)]
	public partial class XRCrossTabCell : XRLabel {
		[Browsable(false)]
		public XRCrossTab CrossTab { get { return Parent as XRCrossTab; } }
		[Browsable(false)]
		public CrossTabFieldBase Field { get; set; }
		public override string Text { get { return Field?.FieldName ?? base.Text; } set { base.Text = value; } }
	}
}
