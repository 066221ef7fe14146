/*
 * Marks a property with the result type that ExpressionValueEditor uses when no bound control
 * property type is found.
 */
using System;

namespace DevExpress.XtraReports.Design.Expressions {
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    class SourcePropertyTypeAttribute : Attribute {
        public Type SourcePropertyType { get; private set; }
        public SourcePropertyTypeAttribute(Type sourcePropertyType) {
            SourcePropertyType = sourcePropertyType;
        }
    }
}
