/*
 * A property editor base that shows an EditorNameEdit drop-down, with subclasses choosing the
 * text-editor or image-editor variant. GetEditStyle offers the drop-down only when the edited edit
 * options are enabled, or when there is no context. EditValue creates a new editor each time and
 * gives it the look-and-feel service's LookAndFeel when that service exists. It calls Start, shows
 * the editor, reads its EditValue, then calls End and disposes it.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
namespace DevExpress.XtraReports.Design {
    public abstract class EditorNameEditorBase : UITypeEditor {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            // A null context still reports DropDown, since IsEnabled would need context.Instance.
            if(context == null || IsEnabled(context))
                return UITypeEditorEditStyle.DropDown;
            return UITypeEditorEditStyle.None;
        }
        /// <summary>
        /// A single EditOptions uses its own Enabled flag. An object array, as in multi-selection,
        /// is enabled only if every element is enabled, and an empty array counts as enabled. Each
        /// array element is cast to EditOptions, and any other instance type counts as disabled.
        /// </summary>
        protected bool IsEnabled(ITypeDescriptorContext context) {
            if(context.Instance is EditOptions)
                return ((EditOptions)context.Instance).Enabled;
            if(context.Instance is object[]) {
                foreach(var item in context.Instance as object[])
                    if(!((EditOptions)item).Enabled)
                        return false;
                return true;
            }
            return false;
        }
        internal abstract EditorNameEdit CreateEditor();
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if(context != null && context.Instance != null && provider != null) {
                IWindowsFormsEditorService wfes = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if(wfes != null) {                 
                    EditorNameEdit nameEditor = CreateEditor();
                    ILookAndFeelService service = provider.GetService(typeof(ILookAndFeelService)) as ILookAndFeelService;
                    if(service != null)
                        nameEditor.LookAndFeel.ParentLookAndFeel = service.LookAndFeel;
                    nameEditor.Start(wfes, value);
                    // DropDownControl blocks until the drop-down closes, so the next line sees the
                    // user's choice.
                    wfes.DropDownControl(nameEditor);
                    // The result is always the editor's EditValue, which is an empty string when
                    // no item matched and none was picked.
                    value = nameEditor.EditValue;                   
                    nameEditor.End();
                    nameEditor.Dispose();
                }
            }
            // With no context, instance, provider or editor service, the value is returned as it
            // came in.
            return value;
        }
    }
    class EditorNameTextEditor : EditorNameEditorBase {
        internal override EditorNameEdit CreateEditor() {
            return new EditorNameTextEdit();
        }
    }
    class EditorNameImageEditor : EditorNameEditorBase {
        internal override EditorNameEdit CreateEditor() {
            return new EditorNameImageEdit();
        }
    }
}
