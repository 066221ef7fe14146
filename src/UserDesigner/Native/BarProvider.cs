/*
 * Hides the ItemLinks property of a toolbar Bar from component-model queries by handing out a type
 * descriptor that reports a fixed, filtered property list. The list is built once from the given
 * bar, and every descriptor the provider returns shares it.
 */
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UserDesigner.Native {
    internal class NonserializedBarProvider : TypeDescriptionProvider {
        PropertyDescriptorCollection properties;

        public NonserializedBarProvider(Bar bar) {
            var objProps = TypeDescriptor.GetProperties(bar);
            var props = new List<PropertyDescriptor>();
            foreach(PropertyDescriptor prop in objProps) {
                if(prop.Name != "ItemLinks")
                    props.Add(prop);
            }
            // This is a snapshot of the bar's properties at construction time. Later calls to
            // GetTypeDescriptor reuse it and do not read the bar again.
            properties = new PropertyDescriptorCollection(props.ToArray());
        }
        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) {
            var original = base.GetTypeDescriptor(objectType, instance);
            // The base descriptor is wrapped, so any query other than the overridden property
            // calls is still answered by it.
            return new BarCustomDescriptor(original, properties);
        }
    }
    internal class BarCustomDescriptor : CustomTypeDescriptor {
        PropertyDescriptorCollection properties;

        public BarCustomDescriptor(ICustomTypeDescriptor customTypeDescriptor, PropertyDescriptorCollection properties) : base(customTypeDescriptor) {
            this.properties = properties;
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
            throw new Exception("Specified method is not supported.");
        }

        public override PropertyDescriptorCollection GetProperties() {
            return this.properties;
        }
    }
}
