/*
 * Collection editor dialog for table-of-contents levels that adds nothing to the base editor
 * except applying its form resources, keyed "$this", while layout is suspended.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.UI;
namespace DevExpress.XtraReports.Design {
    public class TableOfContentsLevelCollectionEditorForm : CollectionEditorFormBase {
        public TableOfContentsLevelCollectionEditorForm(IServiceProvider provider, CollectionEditor collectionEditor)
            : base(provider, collectionEditor) {
            InitializeComponent();
        }
        void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TableOfContentsLevelCollectionEditorForm));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "TableOfContentsLevelCollectionEditorForm";
            this.ResumeLayout(false);
        }
    }
}
