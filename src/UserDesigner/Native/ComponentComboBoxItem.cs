/*
 * Wraps a designer component as a combo-box entry whose text is its name, three spaces, then its
 * type's display name. A FakeComponent is shown through the object it wraps, for both name and
 * type. Both parts are computed on first use and cached, and entries order by name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraCharts.Design;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public class ComponentComboBoxItem : IComparable {
        public string Name {
            get {
                if (name == null)
                    name = (Component is FakeComponent) ? ((FakeComponent)Component).Object.ToString() : GetComponentName();
                return name;
            }
        }
        public string DisplayTypeName {
            get {
                if (displayTypeName == null) {
                    Type type = Component is FakeComponent ? ((FakeComponent)Component).Object.GetType() : Component.GetType();
                    // Strips the surrounding parentheses, so a display name "(Label)" becomes
                    // "Label".
                    displayTypeName = DisplayTypeNameHelper.GetDisplayTypeName(type).TrimStart('(').TrimEnd(')');
                }
                return displayTypeName;
            }
        }
        public string DisplayText {
            get { return ToString(); }
        }
        public IComponent Component { get; private set; }
        string name = null;
        string displayTypeName = null;
        public ComponentComboBoxItem(IComponent comp) {
            Component = comp;
        }
        public override string ToString() {
            return Name + "   " + DisplayTypeName;
        }
        string GetComponentName() {
            if (Component.Site == null) {
                return string.Empty;
            }
            return Component.Site.Name;
        }
        int IComparable.CompareTo(object obj) {
            ComponentComboBoxItem comboBoxItem = obj as ComponentComboBoxItem;
            if (comboBoxItem == null)
                return obj == null ? 1 : Comparer.Default.Compare(Name, obj.ToString());
            // Orders by name using the default comparer, which follows the current culture.
            return Comparer.Default.Compare(Name, comboBoxItem.Name);
        }
    }
}
