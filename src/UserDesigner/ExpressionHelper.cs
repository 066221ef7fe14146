/*
 * Helpers for the report designer that read, test, set and clear expression bindings on a
 * selection of report controls and parameters, addressed by a property path. Each entry point
 * first normalizes the path with FixFieldName. For parameters it then uses GetParameterData to
 * resolve range start/end sub-parameters, so work lands on the right Parameter and binding name.
 * Reads combine the selection into one answer: a shared expression or an empty string, or a yes/no
 * that requires every component to agree. Writes run inside one designer transaction, with
 * component change notifications raised before and after the edits so undo and the property grid
 * stay in step.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.Data.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Design.Expressions;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using DevExpress.XtraReports.UserDesigner.Native.PropertyGrid;
using DevExpress.Skins;
using DevExpress.Utils.UI.Native.Parameters;
using DevExpress.Data.Native;
using DevExpress.XtraReports.Design.Editors;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;

namespace DevExpress.XtraReports.UserDesigner {
    static class ExpressionHelper {
        /// <summary>
        /// Maps nested property paths to the flat property that actually carries the binding, e.g.
        /// "SizeF.Width" becomes "WidthF". FixFieldName looks entries up with the path exactly as
        /// passed in.
        /// </summary>
        static readonly Dictionary<string, string> propertyPathRedirects = new Dictionary<string, string> {
            { "Styles.Style", "StyleName"},
            { "LocationFloat.X", "LeftF"},
            { "LocationFloat.Y", "TopF"},
            { "SizeF.Width", "WidthF"},
            { "SizeF.Height", "HeightF"}
        };
        public static Color GetExpressionColor(ISkinProvider provider) {
            // Uses the skin's warning color when it has one; an empty Color falls back to the
            // fixed RGB value below.
            Color result = CommonColors.GetWarningColor(provider);
            if(!result.IsEmpty)
                return result;
            return Color.FromArgb(255, 204, 0);
        }
        public static string GetExpressionsAggregateValue(object[] components, string fieldName, string name, string eventName) {
            return GetExpressionsAggregateValue(GetComponents(components), fieldName, name, eventName);
        }
        /// <summary>
        /// Returns the expression shared by the selection, or an empty string when the components
        /// disagree or none has a binding.
        /// </summary>
        public static string GetExpressionsAggregateValue(IComponent[] components, string fieldName, string name, string eventName) {
            fieldName = FixFieldName(fieldName);
            string propertyName = GetPropertyName(fieldName, name);
            List<string> values;
            // An all-Parameter selection uses parameter bindings; anything else reads only the
            // XRControl members and ignores the rest. An empty array passes All, so it takes this
            // branch and yields an empty list.
            if(components.All(x => x is Parameter)) {
                values = components.Cast<Parameter>()
                    .Select(x => GetParameterData(x, propertyName))
                    .Select(x => x.Item1.ExpressionBindings[x.Item2])
                    .Where(x => x != null)
                    .Select(x => x.Expression)
                    .ToList();
            } else {
                values = components.OfType<XRControl>()
                .Select(x => x.ExpressionBindings[eventName, propertyName])
                .Where(x => x != null)
                .Select(x => x.Expression)
                .ToList();
            }
            if(AreValuesEqual(values))
                return values.FirstOrDefault();
            return string.Empty;
        }
        /// <summary>
        /// Returns false for an empty list, so callers turn "no bindings" into an empty string.
        /// Otherwise it compares every item with the first by ordinal string equality.
        /// </summary>
        static bool AreValuesEqual(List<string> values) {
            string firstValue = values.FirstOrDefault();
            if(firstValue == null)
                return false;
            foreach(string s in values) {
                if(firstValue != s)
                    return false;
            }
            return true;
        }
        static IComponent[] GetComponents(object[] components) {
            return components.OfType<IComponent>().ToArray();
        }        
        static XRControl[] GetControls(IComponent[] components) {
            return components.OfType<XRControl>().ToArray();
        }
        /// <summary>
        /// Resolves each parameter to its binding target. The out name comes from the first
        /// parameter only, or stays fieldName when there are no parameters; callers reuse it for
        /// all of them.
        /// </summary>
        static Parameter[] GetParameters(IComponent[] components, string fieldName, out string workingFieldName) {
            var list = components.OfType<Parameter>().Select(x => GetParameterData(x, fieldName)).ToList();
            workingFieldName = list.Count > 0 ? list[0].Item2 : fieldName;
            return list.Select(x => x.Item1).ToArray();
        }
        /// <summary>
        /// Underscores are stripped from field but not from name. For example, ("Font", "Bold")
        /// gives "Font.Bold", and ("Text", "Text") or ("Text", null) gives "Text".
        /// </summary>
        public static string GetPropertyName(string field, string name) {
            field = field.Replace("_", "");
            if(string.IsNullOrEmpty(name) || field == name)
                return field;
            return string.Format("{0}.{1}", field, name);
        }
        public static bool SupportExpression(DataBindingMode mode, object[] components) {
            switch(mode) {
                case DataBindingMode.Expressions:
                case DataBindingMode.ExpressionsAdvanced:
                    // Only the two expression modes qualify, and every selected object must be a
                    // control or a parameter; an empty selection also passes.
                    return components.All(component => component is XRControl || component is Parameter);
                default:
                    return false;
            }
        }
        public static ExpressionBindingDescription GetExpressionBindingDescription(IComponent component, string fieldName) {
            return GetExpressionBindingDescription(component, ref fieldName);
        }
        /// <summary>
        /// Writes the normalized name back through ref, so callers see the same path used for the
        /// lookup.
        /// </summary>
        public static ExpressionBindingDescription GetExpressionBindingDescription(IComponent component, ref string fieldName) {
            if(component == null)
                return null;
            fieldName = FixFieldName(fieldName);
            string[] fieldNameParts = fieldName.Split('.');
            // Controls are described by the first path segment only, so "Font.Bold" is looked up
            // as "Font".
            string propertyName = fieldNameParts.First();
            ExpressionBindingDescription descr = null;
            ComponentLogicSelector.Switch(component,
                control => ExpressionBindingDescriptor.TryGetPropertyDescription(control.GetType(), propertyName, out descr),
                (Parameter parameter) =>
                {
                    Tuple<Parameter, string> parameterData = GetParameterData(parameter, fieldNameParts);
                    // Parameters get a description only for their "Value" binding, after range
                    // redirection, and only when the adapter allows that parameter.
                    if (parameterData.Item2 == "Value" && ReportExpressionEditorParameterAdapter.IsAllowed(parameterData.Item1))
                        ExpressionBindingDescriptor.TryGetParameterDescription(parameterData.Item2, out descr);
                });
            return descr;
        }
        internal static Tuple<Parameter, string> GetParameterData(Parameter parameter, string fieldName) { return GetParameterData(parameter, fieldName.Split('.')); }
        /// <summary>
        /// Range parameters expose start/end sub-parameters under
        /// "ValueSourceSettings.StartParameter.X" or "ValueSourceSettings.EndParameter.X". Such a
        /// three-part path resolves to that sub-parameter and the last segment;
        /// "ValueSourceSettings.StartParameter.Value" gives (StartParameter, "Value").
        /// </summary>
        static Tuple<Parameter, string> GetParameterData(Parameter parameter, string[] fieldNameParts) {
            var firstName = fieldNameParts.FirstOrDefault();
            var lastName = fieldNameParts.LastOrDefault();
            RangeParametersSettings rangeSettings = parameter.ValueSourceSettings as RangeParametersSettings;
            if(firstName == "ValueSourceSettings" && fieldNameParts.Length == 3 && rangeSettings != null) {
                if(fieldNameParts[1] == "StartParameter")
                    return new Tuple<Parameter, string>(rangeSettings.StartParameter, lastName);
                if(fieldNameParts[1] == "EndParameter")
                    return new Tuple<Parameter, string>(rangeSettings.EndParameter, lastName);
            }
            // Every other path keeps the given parameter and its first segment, so "Value.Foo"
            // gives (parameter, "Value").
            return new Tuple<Parameter, string>(parameter, firstName);
        }
        public static bool HasExpression(object[] components, string fieldName, bool checkBindableProperties = true) {
            return HasExpression(GetComponents(components), fieldName, checkBindableProperties);
        }
        /// <summary>
        /// True only if every component has a binding; the first component without one ends the
        /// loop with false, and an empty array gives true.
        /// </summary>
        static bool HasExpression(IComponent[] components, string fieldName, bool checkBindableProperties) {
            fieldName = FixFieldName(fieldName);
            foreach(IComponent component in components) {
                bool completed = ComponentLogicSelector.Switch(component,
                    control => {
                        var descr = GetExpressionBindingDescription(component, fieldName);
                        if(descr == null) return false;
                        // A control counts as bound if any described event has a binding on the
                        // path itself. When checkBindableProperties is set, a binding on one of
                        // the path's bindable sub-properties also counts.
                        return descr.EventNames.Any(x => HasBinding(control.ExpressionBindings[x, fieldName]) || (checkBindableProperties && HasAnyBindableProperty(control, descr, x, fieldName)));
                    },
                    parameter => {
                        var data = GetParameterData(parameter, fieldName);
                        return HasBinding(data.Item1.ExpressionBindings[data.Item2]);
                    });
                if(!completed)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Builds each sub-property path with GetPropertyName, e.g. field "Font" with bindable
        /// "Bold" checks "Font.Bold" for the given event.
        /// </summary>
        static bool HasAnyBindableProperty(XRControl control, ExpressionBindingDescription description, string eventName, string fieldName) {
            return description.BindableProperties.Any(x => HasBinding(control.ExpressionBindings[eventName, GetPropertyName(fieldName, x)]));
        }
        public static bool HasChildBinding(object[] components, string fieldName) {
            return HasChildBinding(GetComponents(components), fieldName);
        }
        /// <summary>
        /// Reports whether any component's property description declares bindable sub-properties;
        /// it does not check whether bindings exist.
        /// </summary>
        static bool HasChildBinding(IComponent[] components, string fieldName) {
            foreach(IComponent component in components) {
                ExpressionBindingDescription descr = GetExpressionBindingDescription(component, fieldName);
                if(descr != null && descr.BindableProperties.Length > 0)
                    return true;
            }
            return false;
        }
        public static string GetDisplayExpression(object[] components, string fieldName) {
            return GetDisplayExpression(GetComponents(components), fieldName);
        }
        /// <summary>
        /// Parameters are tried first. If all of them share one expression, it is returned as is,
        /// without display-name conversion.
        /// </summary>
        static string GetDisplayExpression(IComponent[] components, string fieldName) {
            string parameterFieldName;
            fieldName = FixFieldName(fieldName);
            Parameter[] parameters = GetParameters(components, fieldName, out parameterFieldName);
            if(parameters.Length > 0) {
                var parameterValues = parameters.Select(x => x.ExpressionBindings.GetExpression(parameterFieldName)).Distinct().ToList();
                if(parameterValues.Count == 1)
                    return parameterValues[0];
            }
            var controls = GetControls(components);
            // Only BeforePrint bindings are compared, and an unbound control contributes an empty
            // string. A mix of bound and unbound controls therefore gives two distinct values and
            // an empty result, as does a selection with no controls.
            var controlValues = controls.Select(control => GetExpression(control, fieldName)).Distinct().ToList();
            if(controlValues.Count != 1)
                return string.Empty;
            string expression = controlValues[0];
            var reports = controls.Select(x => x.Report).Distinct().ToList();
            // Display names depend on the owning report, so controls from different reports cannot
            // share one converted expression.
            if(reports.Count > 1)
                return string.Empty;
            var report = reports[0];
            string result = null;
            try {
                // Converts field references in the expression into their display names for the
                // given report; if conversion throws, the raw expression is shown instead.
                result = CriteriaFieldNameConverter.ToDisplayNames(report, expression, true);
            }
            catch {
                result = controlValues[0];
            }
            return result;
        }
        static string GetExpression(XRControl control, string fieldName) {
            var binding = control.ExpressionBindings["BeforePrint", fieldName];
            if(!HasBinding(binding))
                return string.Empty;
            return binding.Expression;
        }
        public static bool HasExpressionFromFieldName(object[] components, string fieldName, string eventName = null) {
            return HasExpressionFromFieldName(GetComponents(components), fieldName, eventName);
        }
        /// <summary>
        /// Unlike HasExpression, an empty selection returns false here. Sub-property bindings are
        /// never considered.
        /// </summary>
        static bool HasExpressionFromFieldName(IComponent[] components, string fieldName, string eventName) {
            fieldName = FixFieldName(fieldName);
            if(components.Length == 0) return false;
            foreach(IComponent component in components) {
                bool completed = ComponentLogicSelector.Switch(component,
                    control => {
                        var descr = GetExpressionBindingDescription(component, fieldName);
                        if(descr == null) return false;
                        // With no event given, any event the property's description lists is
                        // accepted; otherwise only the named event is checked.
                        string[] events = eventName == null ? descr.EventNames : new string[] {eventName};
                        return events.Any(x => HasBinding(control.ExpressionBindings[x, fieldName]));
                    },
                    parameter => {
                        var data = GetParameterData(parameter, fieldName);
                        return HasBinding(data.Item1.ExpressionBindings[data.Item2]);
                    });
                if(!completed)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// A binding with a null or empty expression is treated the same as having no binding.
        /// </summary>
        static bool HasBinding(BasicExpressionBinding binding) {
            return binding != null && !string.IsNullOrEmpty(binding.Expression);
        }
        public static void SetExpressions(IServiceProvider serviceProvider, object[] components, string fieldName, string name, string eventName, string value) {
            SetExpressions(serviceProvider, GetComponents(components), fieldName, name, eventName, value);
        }
        static void SetExpressions(IServiceProvider serviceProvider, IComponent[] components, string fieldName, string name, string eventName, string value) {
            fieldName = FixFieldName(fieldName);
            // For an all-parameter selection, the components are replaced by their resolved
            // targets, e.g. range start sub-parameters. The path becomes the first target's
            // binding name, which is then used for the whole set.
            if(components.All(x => x is Parameter)) {
                var componentsData = components.Cast<Parameter>().Select(x => GetParameterData(x, fieldName)).ToList();
                components = componentsData.Select(x => x.Item1).ToArray();
                fieldName = componentsData.First().Item2;
            }
            string propertyName = GetPropertyName(fieldName, name);
            // The style-related property name is announced alongside ExpressionBindings, so
            // listeners of that property also refresh.
            string stylePropertyFullName = XRComponentDesigner.GetStylePropertyName(fieldName);
            IDesignerHost designerHost = serviceProvider.GetService<IDesignerHost>();
            DesignerTransaction transaction = designerHost.CreateTransaction(string.Format("Set property '{0}'", propertyName));
            try {
                IComponentChangeService changeService = serviceProvider.GetService<IComponentChangeService>();
                // Changing notifications must precede the edits and the matching Changed calls
                // must follow them; the transaction then groups them into one undo step.
                XRControlDesignerBase.RaiseComponentsChanging(changeService, components, "ExpressionBindings", stylePropertyFullName);
                foreach(IComponent component in components) {
                    ComponentLogicSelector.Switch(component,
                        control => {
                            // Any existing binding for this event and property is removed first.
                            // An empty value therefore clears the binding, and a non-empty one
                            // replaces it rather than adding a second.
                            control.ExpressionBindings.RemoveExpression(eventName, propertyName);
                            if(!string.IsNullOrEmpty(value))
                                control.ExpressionBindings.AddExpression(eventName, propertyName, value);
                        },
                        parameter => {
                            var data = GetParameterData(parameter, propertyName);
                            data.Item1.ExpressionBindings.RemoveExpression(data.Item2);
                            if(!string.IsNullOrEmpty(value))
                                data.Item1.ExpressionBindings.AddExpression(data.Item2, value);
                        });
                }
                XRControlDesignerBase.RaiseComponentsChanged(changeService, components, stylePropertyFullName);
                XRControlDesignerBase.RaiseComponentsChanged(changeService, components, "ExpressionBindings");
                transaction.Commit();
            }
            catch {
                transaction.Cancel();
            }
        }
        public static void ResetExpressions(IServiceProvider serviceProvider, object[] components, string fieldName, ExpressionBindingDescription expressionBindingDescription) {
            ResetExpressions(serviceProvider, GetComponents(components), fieldName, expressionBindingDescription);
        }
        /// <summary>
        /// Clears the property's bindings on every component, one designer transaction around all
        /// of them. A failure cancels the transaction silently, like SetExpressions.
        /// </summary>
        static void ResetExpressions(IServiceProvider serviceProvider, IComponent[] components, string fieldName, ExpressionBindingDescription expressionBindingDescription) {
            fieldName = FixFieldName(fieldName);
            IDesignerHost designerHost = serviceProvider.GetService<IDesignerHost>();
            IComponentChangeService changeService = serviceProvider.GetService<IComponentChangeService>();
            DesignerTransaction transaction = designerHost.CreateTransaction(string.Format("Set property '{0}'", fieldName));
            try {
                XRControlDesignerBase.RaiseComponentsChanging(changeService, components, "ExpressionBindings");
                foreach(IComponent component in components) {
                    ComponentLogicSelector.Switch(component,
                        (XRControl control) => {
                            // For controls, every event named in the description is cleared,
                            // covering both the property path itself and each bindable
                            // sub-property path, e.g. "Font" and "Font.Bold".
                            foreach(string eventName in expressionBindingDescription.EventNames) {
                                control.ExpressionBindings.RemoveExpression(eventName, fieldName);
                                foreach(var bindableProperty in expressionBindingDescription.BindableProperties) {
                                    control.ExpressionBindings.RemoveExpression(eventName, GetPropertyName(fieldName, bindableProperty));
                                }
                            }
                        },
                        (Parameter parameter) => {
                            var data = GetParameterData(parameter, fieldName);
                            data.Item1.ExpressionBindings.RemoveExpression(data.Item2);
                        });
                }
                // Changed is raised without a member name here, while Changing named
                // ExpressionBindings.
                XRControlDesignerBase.RaiseComponentsChanged(changeService, components);
                transaction.Commit();
            }
            catch {
                transaction.Cancel();
            }
        }
        /// <summary>
        /// Removes underscores, then swaps in a flat property name when the path matches a
        /// redirect, e.g. "LocationFloat.X" becomes "LeftF".
        /// </summary>
        static string FixFieldName(string fieldName) {
            string result = fieldName.Replace("_", "");
            string redirect;
            if(propertyPathRedirects.TryGetValue(fieldName, out redirect)) {
                result = redirect;
            }
            return result;
        }
        public static ITypeDescriptorContext CreateTypeDescriptorContextForBindingExpression(IServiceProvider serviceProvider, object[] components, string fieldName, string eventName, string name) {
            // When name equals fieldName the path is just fieldName, unchanged; otherwise the two
            // are joined with "." and underscores are removed, e.g. ("Font", "Bold") gives
            // "Font.Bold".
            string propertyPath = (fieldName == name) ? fieldName : BindingHelper.JoinStrings(".", fieldName, name).Replace("_", "");
            PropertyDescriptor property = CreatePropertyDescriptorForExpressionBinding(components.OfType<IComponent>().ToArray(), fieldName, eventName, propertyPath);
            // The container comes from the first component's site and becomes null only when there
            // is no component at all.
            IContainer container = components.OfType<IComponent>().FirstOrDefault()?.Site.Container;
            // A single selection is passed as the object itself and a multi-selection as the whole
            // array. A lone parameter is then replaced by its resolved range sub-parameter, if
            // any.
            object instance = components.Length == 1 ? components[0] : components;
            Parameter parameter = instance as Parameter;
            if(parameter != null) {
                var data = GetParameterData(parameter, fieldName);
                instance = data.Item1;
                fieldName = data.Item2;
            }
            return new ExpressionBindingTypeDescriptorContext(container, instance, property, serviceProvider);
        }
        /// <summary>
        /// With several components, each must yield a descriptor; one failure returns null for the
        /// whole selection, otherwise they are wrapped in one multi-object descriptor.
        /// </summary>
        static PropertyDescriptor CreatePropertyDescriptorForExpressionBinding(IComponent[] components, string fieldName, string eventName, string propertyPath) {
            if(components.Length == 1)
                return CreatePropertyDescriptorForExpressionBindingCore(components[0], fieldName, eventName, propertyPath);
            List<PropertyDescriptor> propertyDescriptors = new List<PropertyDescriptor>();
            foreach(IComponent component in components) {
                var descriptor = CreatePropertyDescriptorForExpressionBindingCore(component, fieldName, eventName, propertyPath);
                if(descriptor == null) return null;
                propertyDescriptors.Add(descriptor);
            }
            return new ExpressionBindingMultiObjectPropertyDescriptor(propertyDescriptors.ToArray());
        }
        static PropertyDescriptor CreatePropertyDescriptorForExpressionBindingCore(IComponent component, string fieldName, string eventName, string propertyPath) {
            return ComponentLogicSelector.Switch<PropertyDescriptor>(component,
                control => {
                    // Controls need a property description; a property without one gets no
                    // descriptor. The one built is tied to the event, the full path and the
                    // allowed sub-properties.
                    ExpressionBindingDescription descriptor = GetExpressionBindingDescription(component, ref fieldName);
                    if(descriptor == null) return null;
                    return new ReflectExpressionPropertyDescriptor(eventName, propertyPath, null, control, descriptor.BindableProperties);
                },
                parameter => {
                    Tuple<Parameter, string> parameterData = GetParameterData(parameter, fieldName);
                    // Parameters always get a descriptor, keyed by the resolved binding name such
                    // as "Value".
                    return new ParameterExpressionPropertyDescriptor(parameterData.Item2);
                });
        }
    }
}
