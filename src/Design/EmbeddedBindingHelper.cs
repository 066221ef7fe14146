/*
 * Replaces the field a text control embeds with another one: the text's single embedded field is
 * replaced by the new bracketed field, and a text without one becomes the new field.
 */
using DevExpress.Data;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class EmbeddedBindingHelper {
		readonly XRFieldEmbeddableControl control;
		public static EmbeddedBindingHelper CreateInstance(XRFieldEmbeddableControl control) {
			return new EmbeddedBindingHelper(control);
		}
		EmbeddedBindingHelper(XRFieldEmbeddableControl control) {
			this.control = control;
		}
		public void ChangeBinding(string text) {
			MailMergeFieldInfoCollection infos = EmbeddedFieldsHelper.GetEmbeddedFieldInfos(control);
			if(infos.Count != 1) {
				control.Text = text;
				return;
			}
			MailMergeFieldInfo info = infos[0];
			control.Text = control.Text.Substring(0, info.StartPosition) + text + control.Text.Substring(info.EndPosition);
		}
	}
}
