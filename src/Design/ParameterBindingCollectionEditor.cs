/*
 * Collection editor for ParameterBindingCollection that replaces the default collection form with
 * ParameterBindingCollectionEditorForm, which receives the service provider and this editor.
 */
using System;
using DevExpress.Utils.UI;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public class ParameterBindingCollectionEditor : CollectionEditor
    {
        public ParameterBindingCollectionEditor() : base(typeof(ParameterBindingCollection)) { }

        protected override CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider)
        {
            return new ParameterBindingCollectionEditorForm(serviceProvider, this);
        }
    }
}
