/*
 * Represents one event as a top-level grid node for a control's expression bindings. It shows an
 * empty string and drops writes. Its reset removes, in one designer transaction, every binding
 * whose event name matches the node name, ignoring case. Nodes with the same name compare equal.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Design.Expressions {
    using DevExpress.XtraReports.UI;

     public class RootExpressionPropertyDescriptor : PropertyDescriptor {
        public RootExpressionPropertyDescriptor(string name, Attribute[] attrs) : base(name, attrs) { }
        public override Type ComponentType {
            get { return typeof(XRControl); }
        }
        public override Type PropertyType {
            get { return typeof(string); }
        }
        public override bool IsReadOnly {
            get { return false; }
        }
        public override bool ShouldSerializeValue(object component) {
            return false;
        }
        public override bool CanResetValue(object component) {
            // True whenever the control has any expressions at all, not only ones for this event.
            return component is XRControl && ((XRControl)component).HasExpressions;
        }
        public override object GetValue(object component) {
            return String.Empty;
        }
        public override void ResetValue(object component) {
            if (component is XRControl) {
                XRControl control = (XRControl)component;
                string action_name = string.Format("Set property '{0}'", Name);
                new ExpressionBindingEditHelper(control, GetSite(control)).PerformCollectionEditing(() => {
                    // Walks backward so that RemoveAt shifts only entries already visited;
                    // removing index 3 of 5 leaves 0 to 2 still to check.
                    for (int i = control.ExpressionBindings.Count - 1; i >= 0; i--)
                        if (string.Equals(control.ExpressionBindings[i].EventName, Name, StringComparison.OrdinalIgnoreCase))
                            control.ExpressionBindings.RemoveAt(i);
                }, action_name);
            }
        }
        /// <summary>
        /// Writes are ignored; values are edited through the node's children.
        /// </summary>
        public override void SetValue(object component, object value) {
        }
        public override bool Equals(object obj) {
            RootExpressionPropertyDescriptor pd = obj as RootExpressionPropertyDescriptor;
            return pd != null && Name == pd.Name;
        }
        public override int GetHashCode() {
            return Name.GetHashCode();
        }
    }
}
