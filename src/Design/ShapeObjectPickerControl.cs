/*
 * A picker control that lists shape values in an image list box, each with a sample image and text
 * produced by the value's type converter. InitializeListBox builds an image list of the shape
 * factory's sample images at a DPI-scaled size. It then adds each value with an image index equal
 * to the value's position, so the k-th value is shown with the k-th sample image. Display text
 * comes from the converter of each value's runtime type, using the stored context and the current
 * culture.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraPrinting.Shape.Native;
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
    public class ShapeObjectPickerControl : SkinnablePickerFromValuesControl {
        ITypeDescriptorContext context;
        public ShapeObjectPickerControl(SkinnablePickerFromValuesEditor editor, ITypeDescriptorContext context, object editValue, ICollection values)
            : base(editor, editValue, values) {
            this.context = context;
        }

        protected override void InitializeListBox() {
            listBox = new ImageListBoxControl();
            listBox.CustomItemDisplayText += listBox_CustomItemDisplayText;
            // The sample image size is scaled, and that same size is used for the ImageList and
            // for generating the images, so they match.
            var imageSize = ScaleUtils.ScaleValue(ShapeFactory.SampleImageSize, false);
            var imageList = new ImageList() { ImageSize = imageSize };
            imageList.Images.AddRange(ShapeFactory.GetSampleImages(imageSize).ToArray());
            ((ImageListBoxControl)listBox).ImageList = imageList;
            // Items.Count before each Add gives 0, 1, 2 and so on, which ties each value's image
            // to its position in values.
            foreach (var item in values) {
                ((ImageListBoxControl)listBox).Items.Add(item, ((ImageListBoxControl)listBox).Items.Count);
            }
        }

        void listBox_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e) {
            e.DisplayText = GetLocalizeString(e.Value);
        }

        string GetLocalizeString(object value) {
            // The converter is chosen from the value's runtime type, and its ConvertTo result is
            // cast to string.
            TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
            return (string)converter.ConvertTo(context, CultureInfo.CurrentCulture, value, typeof(string));
        }
    }
}
