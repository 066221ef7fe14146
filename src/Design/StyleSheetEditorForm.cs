/*
 * Dialog that edits a report's style sheet: the styles listed by name, the grid of the selected
 * one, and buttons that add a new style to the designer and the sheet or remove the selected one
 * from both. Each change is made at once as one undoable change of the sheet.
 */
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class StyleSheetEditorForm : SheetEditorForm<XRControlStyle> {
		public StyleSheetEditorForm(XtraReport report, IServiceProvider provider)
			: base(report, provider, report.StyleSheet, "StyleSheet", "Style Sheet Editor", "styleList", "Style sheet changed") {
		}
	}
}
