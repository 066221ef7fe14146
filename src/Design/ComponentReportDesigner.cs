/*
 * Hides every ordinary property of the designed component from browsing and removes
 * extender-provided properties and all events. Listeners can then adjust the remaining property
 * set.
 */
using System;
using System.Collections;
using System.ComponentModel;
namespace DevExpress.XtraReports.Design {
	public class ComponentReportDesigner : System.ComponentModel.Design.ComponentDesigner {
		static void ClearMembers(IDictionary members) {
			members.Clear();
		}
		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);
			// The entries are copied first because the loop replaces and removes keys, and that
			// would break enumeration of the live dictionary.
			DictionaryEntry[] entries = new DictionaryEntry[properties.Count];
			properties.CopyTo(entries, 0);
			foreach (DictionaryEntry entry in entries) {
				PropertyDescriptor property = (PropertyDescriptor)entry.Value;
				Attribute extenderProp = property.Attributes[typeof(ExtenderProvidedPropertyAttribute)];
				if(extenderProp != null && !extenderProp.IsDefaultAttribute())
					properties.Remove(entry.Key);
				else
					properties[entry.Key] = TypeDescriptor.CreateProperty(Component.GetType(), (PropertyDescriptor)entry.Value, CreateFilterPropertyAttributes());
			}
			// Listeners receive the already filtered set, so they only see the hidden,
			// non-extender properties.
			XRComponentDesignerBase.RaiseFilterComponentProperties(Component, properties);
			}
		protected virtual Attribute[] CreateFilterPropertyAttributes() {
			return new Attribute[] { new BrowsableAttribute(false) };
		}
		protected override void PreFilterEvents(IDictionary events) {
			base.PreFilterEvents(events);
			// Clearing the events after the base call leaves the component with no events in the
			// designer.
			ClearMembers(events);
		}
	}
}
