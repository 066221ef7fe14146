/*
 * Designer of a rich text control: its smart tag offers the rich text's binding, format string and
 * expression, its HTML source, and its layout options. Its in-place editor is a rich one.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRRichTextDesigner : XRTextControlDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			base.RegisterActionLists(list);
			list.Add(new XRRichTextBoxBaseDesignerActionList1(this));
			list.Add(new XRRichTextBoxBaseDesignerActionList2(this));
			list.Add(new XRRichTextDesignerActionList3(this));
		}
		protected override InplaceTextEditorBase GetInplaceEditor(string text, bool selectAll) {
			return new InplaceRichTextEditor(fDesignerHost, (DevExpress.XtraReports.UI.XRRichText)XRControl, text, selectAll);
		}
	}
}
