/*
 * Property editor for image alignment that offers a dropdown picker. When the edited control is an
 * XRPictureBox whose Sizing is not Normal, Squeeze or ZoomImage, the edit style becomes None
 * instead. EditValue opens the picker through the Windows Forms editor service, takes the
 * designer's look and feel when that service exists, and returns the picked value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.Design {
    public class ImageAlignmentEditor : UITypeEditor {
        public ImageAlignmentEditor()
            : base() {
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object val) {
            // Without a context, an instance, a provider or the editor service, the incoming value
            // is returned unchanged.
            if(context != null && context.Instance != null && provider != null) {
                IWindowsFormsEditorService wfes = (IWindowsFormsEditorService)
                        provider.GetService(typeof(IWindowsFormsEditorService));
                if(wfes != null) {
                    ImageAlignmentUI sel = new ImageAlignmentUI();
                    ILookAndFeelService service = provider.GetService(typeof(ILookAndFeelService)) as ILookAndFeelService;
                    if(service != null)
                        sel.LookAndFeel.ParentLookAndFeel = service.LookAndFeel;
                    sel.DropDown(val, wfes);
                    val = sel.Value;
                }
            }
            return val;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            if(context != null) {
                if(this.ShouldDisableEditor(context))
                    return UITypeEditorEditStyle.None;
                return UITypeEditorEditStyle.DropDown;
            }
            return base.GetEditStyle(context);
        }
        bool ShouldDisableEditor(ITypeDescriptorContext context) {
            // When the context yields no picture box, the editor stays enabled.
            XRPictureBox pictureBox = context.GetControl<XRPictureBox>();
            if(pictureBox == null)
                return false;
            return pictureBox.Sizing != ImageSizeMode.Normal &&
                pictureBox.Sizing != ImageSizeMode.Squeeze &&
                pictureBox.Sizing != ImageSizeMode.ZoomImage;
        }
    }
}
