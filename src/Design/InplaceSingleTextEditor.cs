/*
 * Variant of the in-place editor that stores the text on a single line.
 */
namespace DevExpress.XtraReports.Design {
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using DevExpress.XtraReports.UI;

	public class InplaceSingleTextEditor : InplaceTextEditor {
		public InplaceSingleTextEditor(IDesignerHost designerHost, XRFieldEmbeddableControl control, string text, bool selectAll) : base(designerHost, control, text, selectAll) { }

		/// <summary>
		/// Joins the lines with no separator, so "a" and "b" become "ab".
		/// </summary>
		protected override string GetInputString() {
			return string.Concat(TextBox.Lines);
		}
	}
}
