/*
 * Lets a class carry a fixed display name through an attribute, and supplies an expandable
 * converter that shows any value as that name. ConvertTo reads the attribute from the value's
 * type, base classes included, and falls back to the type's simple name. Converting from other
 * types is refused, so the value cannot be typed in as text.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.Design {
    [AttributeUsage(AttributeTargets.Class)]
    class ReadOnlyDisplayNameAttribute : Attribute {
        public ReadOnlyDisplayNameAttribute(string displayName) {
            DisplayName = displayName;
        }
        public string DisplayName { get; private set; }
    }
    class ReadOnlyDisplayNameConverter : ExpandableObjectConverter {   
        /// <summary>
        /// Accepts every destination type; ConvertTo returns the same name string whatever type is
        /// requested.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            return true;
        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
            var type = value.GetType();
            // The inherit flag lets a derived class show the name set on its base class.
            var baseCustomAttributes = (ReadOnlyDisplayNameAttribute[])type.GetCustomAttributes(typeof(ReadOnlyDisplayNameAttribute), true);
            var customAttributes = baseCustomAttributes.FirstOrDefault();
            // A class with no attribute, or with an empty name, is shown by its type name, for
            // example "XRControlStyle".
            if(customAttributes == null || string.IsNullOrEmpty(customAttributes.DisplayName))
                return type.Name;
            return customAttributes.DisplayName;
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return false;
        }
    }
}
