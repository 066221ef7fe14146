/*
 * Collection editor dialog for parameter bindings; unlike the plain dialogs, it replaces the
 * default content area with a ParameterBindingEditorContentControl built from the same provider
 * and collection editor.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.UI;
namespace DevExpress.XtraReports.Design {
	public class ParameterBindingCollectionEditorForm : CollectionEditorFormBase {
		public ParameterBindingCollectionEditorForm(IServiceProvider provider, CollectionEditor collectionEditor)
			: base(provider, collectionEditor) {
			InitializeComponent();
		}
		protected override CollectionEditorContentControl CreateCollectionEditorContentControl(IServiceProvider provider, CollectionEditor collectionEditor) {
			return new ParameterBindingEditorContentControl(provider, collectionEditor);
		}
		void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ParameterBindingCollectionEditorForm));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.Name = "ParameterBindingCollectionEditorForm";
			this.ResumeLayout(false);
		}
	}
}
