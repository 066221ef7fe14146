/*
 * Wraps a control's expression bindings as property-grid nodes.
 * ReflectExpressionPropertyDescriptor holds the control, its dotted browsable paths and a sort
 * position. Grid writes and resets go through ExpressionBindingEditHelper, which brackets the
 * change with component-change notifications inside one named designer transaction. Expandable
 * group nodes ignore writes, and resetting a node also clears the bindings at all of its
 * descendant paths.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.UI;
using System.Reflection;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design.Expressions {
    public class ReflectExpressionPropertyDescriptor : XtraReports.Expressions.Native.ExpressionPropertyDescriptor, IXRControlContainer {
        public XRControl Instance { get; private set; }
        public string[] BrowsableProperties { get; private set; }
        public int Position { get; set; }

        PropertyDescriptorCollection sourceProps;
        /// <summary>
        /// Fetched once on first use, then reused for every later lookup.
        /// </summary>
        PropertyDescriptorCollection SourceProps {
            get {
                if (sourceProps == null)
                    sourceProps = TypeDescriptor.GetProperties(Instance);
                return sourceProps;
            }
        }
        XRControl IXRControlContainer.Control { get { return Instance; } }

        public ReflectExpressionPropertyDescriptor(string eventName, string propertyPath, Attribute[] attrs, XRControl instance, string[] browsableProperties)
            : this(eventName, propertyPath, GetName(propertyPath), attrs, instance, browsableProperties) {
        }
        public ReflectExpressionPropertyDescriptor(string eventName, string propertyPath, string name, Attribute[] attrs, XRControl instance, string[] browsableProperties)
            : base(eventName, propertyPath, name, attrs, instance.ExpressionBindings) {
            Instance = instance;
            BrowsableProperties = browsableProperties;
            // Stays at -1 until a provider assigns a position from the binding description.
            Position = -1;
        }
        /// <summary>
        /// Returns only direct children. With path "Font", {"Font.Bold","Font.Bold.X","Size"} gives
        /// {"Font.Bold"}; with an empty path, only undotted entries such as "Size" are returned.
        /// </summary>
        public string[] GetChildPropertyNames() {
            if (!string.IsNullOrEmpty(PropertyPath))
                return BrowsableProperties.Where(item => item.StartsWith(PropertyPath + ".") && item.IndexOf('.', PropertyPath.Length + 1) < 0).ToArray();
            else return BrowsableProperties.Where(item => item.IndexOf('.') < 0).ToArray();
        }
        /// <summary>
        /// Resolves only for nodes with an empty path, the scope groups, by looking the name up
        /// among the control's properties; nested nodes always return false with null.
        /// </summary>
        public bool TryGetProperty(string name, out PropertyDescriptor prop) {
            if (string.IsNullOrEmpty(PropertyPath)) {
                prop = SourceProps[name];
                return prop != null;
            }
            prop = null;
            return false;
        }

        /// <summary>
        /// Within one transaction, clears the node's own value and then removes the binding at each
        /// browsable path. The index is looked up again for each item, so earlier removals cannot
        /// leave it stale.
        /// </summary>
        public override void ResetValue(object component) {
            PerformAction(() => {
                base.ResetValue(component);
                foreach(string item in BrowsableProperties) {
                    int index = GetExpressionIndex(item);
                    if(index >= 0)
                        ExpressionBindings.RemoveAt(index);
                }
            });
        }
        void PerformAction(Action action) {
            string action_name = string.Format("Set property '{0}'", Name);
            new ExpressionBindingEditHelper(Instance, GetSite(Instance)).PerformCollectionEditing(action, action_name);
        }
        public override void SetValue(object component, object value) {
            // Expandable nodes report property support and so drop the write; only leaf nodes
            // store an expression.
            if(!Converter.GetPropertiesSupported()) {
                PerformAction(() => {
                    base.SetValue(component, value);
                });
            }
        }
        public override bool CanResetValue(object component) {
            // A node can be reset when it has a value itself or when any of its descendant paths
            // has a binding.
            return base.CanResetValue(component) || BrowsableProperties.Any(item => GetExpressionIndex(item) >= 0);
        }
    }
    class ExpressionBindingEditHelper {
        IServiceProvider provider;
        IComponent instance;
        public ExpressionBindingEditHelper(IComponent instance, IServiceProvider provider) {
            this.instance = instance;
            this.provider = provider;
        }
        /// <summary>
        /// Creates the transaction, raises changing for "ExpressionBindings", runs the action,
        /// raises changed, then commits. Any exception cancels the transaction and is rethrown. The
        /// host must be available from provider.
        /// </summary>
        public void PerformCollectionEditing(Action action, string desc) {
            IDesignerHost host = provider.GetService<IDesignerHost>();
            DesignerTransaction transaction = host.CreateTransaction(desc);
            try {
                IComponentChangeService componentChangeService = provider.GetService<IComponentChangeService>();
                XRControlDesignerBase.RaiseComponentChanging(componentChangeService, instance, "ExpressionBindings");
                action();
                XRControlDesignerBase.RaiseComponentChanged(componentChangeService, instance);
                transaction.Commit();
            }
            catch {
                transaction.Cancel();
                throw;
            }
        }
    }
}
