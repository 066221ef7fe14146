/*
 * Builds the property-grid nodes that expose a report control's expression bindings. A factory
 * picks a concrete provider by binding mode. Root nodes are made from the event names of bindable
 * properties, and per-event nodes are made from the properties bindable in that event. Properties
 * that share a scope name are folded into one group node, and an event with bindable arguments
 * adds an "EventArgs" node. Child nodes are built from the dotted paths in a parent's
 * BrowsableProperties. Every lookup goes through
 * ExpressionBindingDescriptor.TryGetPropertyDescription, keyed by the control type and a member
 * name.
 */
namespace DevExpress.XtraReports.Design.Expressions {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
    using System.Linq;
    using System.Reflection;
    using DevExpress.Utils.Controls;
    using DevExpress.Data.Utils;
    using DevExpress.Utils.UI.Native.ExpressionEditor;
    using DevExpress.XtraReports.UI;
    using DevExpress.Utils.Extensions;
    using DevExpress.XtraReports.UI.CrossTab;
    using DevExpress.XtraReports.Expressions;
    using DevExpress.XtraReports.Expressions.Native;
    using DevExpress.XtraReports.Native.ExpressionEditor;

    public abstract class ExpressionPropertyProviderBase {

        /// <summary>
        /// Maps the binding mode to a concrete provider; any mode other than Expressions or
        /// ExpressionsAdvanced throws ArgumentOutOfRangeException, and the message names the mode.
        /// </summary>
        public static ExpressionPropertyProviderBase CreateInstance(DataBindingMode mode) {
            switch(mode) {
                case DataBindingMode.Expressions:
                    return new ExpressionPropertyProvider();
                case DataBindingMode.ExpressionsAdvanced:
                    return new ExpressionPropertyProviderAdvanced();
                default:
                    throw new ArgumentOutOfRangeException("mode", string.Format("Mode '{0}' is not supported", mode));
            }
        }

        /// <summary>
        /// Orders the names by each descriptor's Position, ascending, and breaks ties by Name with
        /// the default string comparer; for example, B at 1, A at 1 and C at 0 yield C, A, B.
        /// </summary>
        protected string[] GetSortedNames(IEnumerable<ReflectExpressionPropertyDescriptor> props) {
            List<PropertyDescriptor> p = new List<PropertyDescriptor>(props);
            p.Sort(new Comparison<PropertyDescriptor>((propX, propY) => {
                // The casts back to ReflectExpressionPropertyDescriptor hold because the list is
                // filled only from the typed parameter.
                int result = Comparer<int>.Default.Compare(((ReflectExpressionPropertyDescriptor)propX).Position, ((ReflectExpressionPropertyDescriptor)propY).Position);
                if (result == 0) result = Comparer<string>.Default.Compare(propX.Name, propY.Name);
                return result;
            }));
            return p.Select(prop => prop.Name).ToArray();
        }

        /// <summary>
        /// Returns one root node per distinct event name, taken from the properties of the control
        /// type that are browsable and have a bindable description, in order of first appearance.
        /// If two properties both list the same event, only one root is added; with nothing
        /// bindable, the array is empty.
        /// </summary>
        protected RootExpressionPropertyDescriptor[] GetRootProperties(Type controlType) {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(controlType, new Attribute[] { BrowsableAttribute.Yes });
            List<RootExpressionPropertyDescriptor> expressionProperties = new List<RootExpressionPropertyDescriptor>(props.Count);
            foreach (PropertyDescriptor prop in props) {
                ExpressionBindingDescription descr;
                if (prop.IsBrowsable && TryGetDescription(controlType, prop.Name, out descr) && descr.Bindable)
                    foreach (string eventName in descr.EventNames) {
                        // Removes duplicates with a linear, case-sensitive search over the roots
                        // collected so far.
                        if (!expressionProperties.Any(propx => string.Equals(propx.Name, eventName))) {
                            // ExpandableConverter makes the grid offer an expand button, so the
                            // event's own properties can be requested as children.
                            RootExpressionPropertyDescriptor expressionProperty = new RootExpressionPropertyDescriptor(eventName, new Attribute[] { new TypeConverterAttribute(typeof(ExpandableConverter)) });
                            expressionProperties.Add(expressionProperty);
                        }
                    }
            }
            return expressionProperties.ToArray();
        }
        static bool TryGetDescription(Type componentType, string propertyName, out ExpressionBindingDescription descr) {
            return ExpressionBindingDescriptor.TryGetPropertyDescription(componentType, propertyName, out descr);
        }
        /// <summary>
        /// Property descriptors come from the instance, but descriptions are looked up by its
        /// runtime type and the property name. A property is kept only when its description is
        /// bindable and lists the given event.
        /// </summary>
        protected PropertyDescriptor[] GetBindableProperties(object component, string eventName) {
            PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(component);
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>(descriptors.Count);
            foreach (PropertyDescriptor descriptor in descriptors) {
                ExpressionBindingDescription descr;
                if (TryGetDescription(component.GetType(), descriptor.Name, out descr) && descr.Bindable && descr.EventNames.Contains(eventName)) {
                    properties.Add(descriptor);
                }
            }
            return properties.ToArray();
        }
        /// <summary>
        /// Splits the source properties into two kinds. Those whose description has a scope name
        /// are gathered per scope and each scope becomes one group node; the rest become individual
        /// nodes. Properties with no description are dropped, and an EventArgs node, when the event
        /// qualifies, is appended after the group nodes.
        /// </summary>
        protected ReflectExpressionPropertyDescriptor[] GetExpressionProperties(XRControl component, PropertyDescriptor[] sourceProps, string eventName) {
            List<ReflectExpressionPropertyDescriptor> expressionProperties = new List<ReflectExpressionPropertyDescriptor>(sourceProps.Length);
            Dictionary<string, IList<PropertyDescriptor>> inheritanceGroup = new Dictionary<string, IList<PropertyDescriptor>>();
            // Every individual node is browsable, has an empty string as its default value and is
            // hidden from designer serialization.
            Attribute[] baseAttributes = { BrowsableAttribute.Yes, new DefaultValueAttribute(string.Empty), new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden) };
            foreach (PropertyDescriptor sourceProperty in sourceProps) {
                ExpressionBindingDescription descr;
                if (TryGetDescription(component.GetType(), sourceProperty.Name, out descr)) {
                    if (!string.IsNullOrEmpty(descr.ScopeName)) {
                        IList<PropertyDescriptor> nodes;
                        if (!inheritanceGroup.TryGetValue(descr.ScopeName, out nodes)) {
                            nodes = new List<PropertyDescriptor>();
                            inheritanceGroup[descr.ScopeName] = nodes;
                        }
                        nodes.Add(sourceProperty);
                    } else {
                        List<Attribute> attrs = new List<Attribute>(baseAttributes);
                        attrs.Add(new DisplayNameAttribute(sourceProperty.DisplayName));
                        // A property with bindable sub-properties becomes expandable; for example,
                        // Font with Bold gives "Font.Bold". A property without them gets the
                        // expression converter and an editor for typing the expression.
                        string[] browsableProperties = GetBrowsableProperties(descr, sourceProperty.Name);
                        if (browsableProperties.Length > 0) {
                            attrs.Add(new TypeConverterAttribute(typeof(ExpandableConverter)));
                        } else {
                            attrs.Add(new TypeConverterAttribute(typeof(ExpressionPropertyTypeConverter)));
                            attrs.Add(CreateEditorAttribute(component, sourceProperty));
                        }

                        var expressionProperty = new ReflectExpressionPropertyDescriptor(eventName, sourceProperty.Name, attrs.ToArray(), component, browsableProperties) { Position = descr.Position };
                        expressionProperties.Add(expressionProperty);
                    }
                }
            }
            foreach(var prop in  GetExpressionProperties(component, inheritanceGroup, eventName))
                expressionProperties.Add(prop);

            // The indexer yields null when the component has no event of this name, and
            // TryGetEventArgsPropertyDescriptor then adds nothing.
            var eventDescriptor = TypeDescriptor.GetEvents(component)[eventName];
            ReflectExpressionPropertyDescriptor eventArgsPropertyDescriptor;
            if(TryGetEventArgsPropertyDescriptor(component, eventDescriptor, out eventArgsPropertyDescriptor))
                expressionProperties.Add(eventArgsPropertyDescriptor);

            return expressionProperties.ToArray();
        }
        /// <summary>
        /// The Text property of an XRLabel gets TextExpressionEditor, which can mark running
        /// summaries; every other property gets ExpressionValueEditor.
        /// </summary>
        private EditorAttribute CreateEditorAttribute(XRControl component, PropertyDescriptor pd) {
            if (component is XRLabel && pd.Name == "Text")
                return new EditorAttribute(typeof(TextExpressionEditor), typeof(UITypeEditor));
            return new EditorAttribute(typeof(ExpressionValueEditor), typeof(UITypeEditor));
        }
        /// <summary>
        /// Prefixes each bindable sub-property with the property name and a dot; for example,
        /// "Font" with {"Bold","Size"} gives {"Font.Bold","Font.Size"}.
        /// </summary>
        static string[] GetBrowsableProperties(ExpressionBindingDescription descr, string propName) {
            return descr.BindableProperties.Select(item => string.Join(".", propName, item)).Where(item => item.StartsWith(propName + ".")).ToArray();
        }
        bool TryGetEventArgsPropertyDescriptor(XRControl component, EventDescriptor eventDescriptor, out ReflectExpressionPropertyDescriptor property) {
            ExpressionBindingDescription descr;
            // The event itself must have a description listing bindable members; the node's
            // children then have paths such as "EventArgs.X".
            if(eventDescriptor != null && TryGetDescription(component.GetType(), eventDescriptor.Name, out descr) && descr.BindableProperties.Length > 0) {
                string[] browsableProperties = GetBrowsableProperties(descr, "EventArgs");
                Attribute[] attrs = new Attribute[] { BrowsableAttribute.Yes, new DefaultValueAttribute(string.Empty), new TypeConverterAttribute(typeof(ExpandableConverter)) };
                property = new ReflectExpressionPropertyDescriptor(eventDescriptor.Name, "EventArgs", attrs, component, browsableProperties);
                property.Position = descr.Position;
                return true;
            }
            property = null;
            return false;
        }
        /// <summary>
        /// For each scope, builds a group node whose path is empty and whose name is the scope
        /// name. Its browsable list holds each member's name followed by that member's dotted
        /// sub-paths, and its position is the smallest member position. For example, A at 3 with
        /// sub X, plus B at 1, gives [A, A.X, B] at position 1. If no member has a description, the
        /// position stays int.MaxValue and the group sorts last.
        /// </summary>
        ReflectExpressionPropertyDescriptor[] GetExpressionProperties(XRControl component, IDictionary<string, IList<PropertyDescriptor>> nodes, string eventName) {
            List<ReflectExpressionPropertyDescriptor> expressionProperties = new List<ReflectExpressionPropertyDescriptor>(nodes.Count);
            Attribute[] baseAttributes = { BrowsableAttribute.Yes, new DefaultValueAttribute(string.Empty), new TypeConverterAttribute(typeof(ExpandableConverter)) };
            foreach (KeyValuePair<string, IList<PropertyDescriptor>> node in nodes) {
                List<string> browsableProperties = new List<string>();
                int position = int.MaxValue;
                foreach (PropertyDescriptor prop in node.Value) {
                    ExpressionBindingDescription descr;
                    if (TryGetDescription(component.GetType(), prop.Name, out descr)) {
                        position = Math.Min(position, descr.Position);
                        IEnumerable<string> bp = descr.BindableProperties.Select(item => string.Join(".", prop.Name, item));
                        browsableProperties.Add(prop.Name);
                        browsableProperties.AddRange(bp);
                    }
                }
                // The empty path makes GetChildPropertyNames return the undotted member names, and
                // it lets TryGetProperty resolve them against the control's real properties.
                var expressionProperty = new ReflectExpressionPropertyDescriptor(eventName, string.Empty, node.Key, baseAttributes, component, browsableProperties.ToArray());
                expressionProperty.Position = position;
                expressionProperties.Add(expressionProperty);
            }
            return expressionProperties.ToArray();
        }
        /// <summary>
        /// Reads the attribute of type T from the descriptor's collection; returns false when there
        /// is none.
        /// </summary>
        static bool TryGetAttribute<T>(MemberDescriptor md, out T attr) where T : Attribute {
            attr = md.Attributes[typeof(T)] as T;
            return attr != null;
        }
        protected ReflectExpressionPropertyDescriptor[] GetChildProperties(ReflectExpressionPropertyDescriptor source) {
            return EnumChildProperties(source).ToArray();
        }
        /// <summary>
        /// Yields one child node for each direct child path of source. The display name and
        /// position come from the control's real property only when TryGetProperty resolves it,
        /// which happens only when source has an empty path. Otherwise the position falls back to
        /// the child's index in the list: three unresolved children get 0, 1 and 2.
        /// </summary>
        IEnumerable<ReflectExpressionPropertyDescriptor> EnumChildProperties(ReflectExpressionPropertyDescriptor source) {
            string[] childPropertyNames = source.GetChildPropertyNames();
            int defaultPosition = 0;
            foreach (string propertyPath in childPropertyNames) {
                string displayName = string.Empty;
                int position = -1;
                PropertyDescriptor property;
                source.TryGetProperty(propertyPath, out property);
                if (property != null) {
                    DisplayNameAttribute displayNameAttribute;
                    if (TryGetAttribute(property, out displayNameAttribute))
                        displayName = displayNameAttribute.DisplayName;
                    ExpressionBindingDescription descr;
                    if (TryGetDescription(source.Instance.GetType(), property.Name, out descr))
                        position = descr.Position;
                }
                // A child that has deeper dotted paths becomes expandable and carries those paths;
                // a leaf gets the value editor instead.
                string[] browsableProperties = source.BrowsableProperties.Where(item => item.StartsWith(propertyPath + ".")).ToArray();
                IEnumerable<Attribute> attrs = browsableProperties.Any() ? new Attribute[] { new TypeConverterAttribute(typeof(ExpandableConverter)) } : new Attribute[] { new EditorAttribute(typeof(ExpressionValueEditor), typeof(UITypeEditor)) };
                if (!string.IsNullOrEmpty(displayName))
                    attrs = attrs.Concat(new Attribute[] { new DisplayNameAttribute(displayName) });
                ReflectExpressionPropertyDescriptor expressionSubProperty = new ReflectExpressionPropertyDescriptor(source.EventName, propertyPath, attrs.ToArray(), source.Instance, browsableProperties);
                expressionSubProperty.Position = position >= 0 ? position : defaultPosition;
                // Incremented for every child, resolved or not, so a fallback position always
                // equals the child's index.
                defaultPosition++;
                yield return expressionSubProperty;
            }
        }
        /// <summary>
        /// Implemented by each mode's provider to produce the grid's property set for a component.
        /// </summary>
        public abstract PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component);
    }

    /// <summary>
    /// Its only change is to report property support. The grid then shows the node as expandable,
    /// and ReflectExpressionPropertyDescriptor.SetValue ignores writes to such nodes.
    /// </summary>
    class ExpandableConverter : TypeConverter {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
            return true;
        }
    }
}
