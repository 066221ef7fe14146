/*
 * Dialog of the group field collection editors: a group header's fields, each listed by its index
 * and field name, with the grid of the selected one.
 */
using System;
using DevExpress.Utils.UI;

namespace DevExpress.XtraReports.Design {
	public class GroupFieldCollectionEditorForm : CollectionEditorFormBase {
		public GroupFieldCollectionEditorForm(IServiceProvider provider, CollectionEditor collectionEditor)
			: base(provider, collectionEditor) {
			Text = "Group Field Collection Editor";
		}
	}
}
