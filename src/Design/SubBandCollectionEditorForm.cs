/*
 * Collection editor dialog for sub-bands that keeps the base editor's behavior and only applies
 * its form resources stored under "$this".
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.UI;
namespace DevExpress.XtraReports.Design {
    public class SubBandCollectionEditorForm : CollectionEditorFormBase {
        public SubBandCollectionEditorForm(IServiceProvider provider, CollectionEditor collectionEditor)
            : base(provider, collectionEditor) {
            InitializeComponent();
        }
        void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubBandCollectionEditorForm));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "SubBandCollectionEditorForm";
            this.ResumeLayout(false);
        }
    }
}
