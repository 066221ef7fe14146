/*
 * Collection editor for additional recipients that keeps the base form and only relabels it,
 * giving it a caption and a fixed 650 by 386 client area.
 */
using System;
using DevExpress.Utils.UI;

namespace DevExpress.XtraReports.Design {
	public class AdditionalRecipientsCollectionEditor : CollectionEditor {
		public AdditionalRecipientsCollectionEditor(Type type) : base(type) { }

		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			var editorForm = base.CreateCollectionForm(serviceProvider);
			editorForm.Text = "Additional Recipients Collection Editor";
			editorForm.ClientSize = new System.Drawing.Size(650, 386);
			return editorForm;
		}
	}
}
