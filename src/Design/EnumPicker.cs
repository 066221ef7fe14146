/*
 * A drop-down list that shows an enum's values by their type converter names and maps names back
 * to values. Item names come from the converter's standard values. Both public lookups use the
 * same converter, so a name read from the list converts back to the value it came from.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    [ToolboxItem(false)]
    [DesignerCategory("Default")]
    public class EnumPicker : PickerBase {
        private Type enumType;
        public EnumPicker(Type enumType) {
            this.enumType = enumType;
        }
        /// <summary>
        /// Each standard value is converted to a string with the picker's context. An enum whose
        /// converter offers no standard values yields an empty list.
        /// </summary>
        protected override string[] GetItemNames() {
            TypeConverter converter = TypeDescriptor.GetConverter(enumType);
            if (converter != null && converter.GetStandardValuesSupported()) {
                TypeConverter.StandardValuesCollection values = converter.GetStandardValues(context);
                string[] result = new string[values.Count];
                for (int counter = 0; counter < result.Length; counter++) {
                    result[counter] = converter.ConvertToString(context, values[counter]);
                    
                }
                return result;
            }
            return new string[0];
        }
        /// <summary>
        /// This override adds nothing, so the list holds only the enum names from GetItemNames.
        /// </summary>
        protected override void AddNoneString() {
        }
        public string GetItemNameForValue(ITypeDescriptorContext context, object value) {
            TypeConverter converter = TypeDescriptor.GetConverter(enumType);
            if (converter == null) return null;
            return converter.ConvertToString(context, value);
        }
        public object GetValueForItemName(ITypeDescriptorContext context, string name) {
            TypeConverter converter = TypeDescriptor.GetConverter(enumType);
            if (converter == null) return null;
            return converter.ConvertFromString(context, name);
            
        }
    }
}
