/*
 * Collection editor for sub-bands that keeps the base behavior and only supplies a dedicated
 * editor form.
 */
using System;
using DevExpress.Utils.UI;

namespace DevExpress.XtraReports.Design {
    public class SubBandCollectionEditor : CollectionEditor {
        public SubBandCollectionEditor(Type type) : base(type) { }
        protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
            return new SubBandCollectionEditorForm(serviceProvider, this);
        }
    }
}
