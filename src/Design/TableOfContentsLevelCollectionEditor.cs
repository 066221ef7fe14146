/*
 * Edits the levels of a table of contents in the table-of-contents level collection dialog.
 */
using System;
using DevExpress.Utils.UI;

namespace DevExpress.XtraReports.Design {
	public class TableOfContentsLevelCollectionEditor : CollectionEditor {
		public TableOfContentsLevelCollectionEditor(Type type) : base(type) { }
		protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new TableOfContentsLevelCollectionEditorForm(serviceProvider, this);
		}
	}
}
