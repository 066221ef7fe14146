/*
 * Dialog of the calculated field collection editor: the report's calculated fields, the grid of
 * the selected one, and the buttons that add, remove and reorder them.
 */
using System;
using DevExpress.Utils.UI;

namespace DevExpress.XtraReports.Design {
	public class CalculatedFieldCollectionEditorForm : CollectionEditorFormBase {
		public CalculatedFieldCollectionEditorForm(IServiceProvider provider, CollectionEditor collectionEditor)
			: base(provider, collectionEditor) {
			Text = "Calculated Field Collection Editor";
		}
	}
}
