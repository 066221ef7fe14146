/*
 * Base of the designers of a report's non-visual components: it keeps the designer host and the
 * change service, names the component's parent, and hides the properties that a subclass lists
 * in GetFilteredProperties. Listeners of FilterComponentProperties may adjust the properties that
 * a designer of hidden components leaves. ReplaceProperty points a component's property at the
 * designer's property of the same name, so the designer handles the value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRComponentDesignerBase : ComponentDesigner {
		public static event System.Action<IComponent, IDictionary> FilterComponentProperties;
		public static void RaiseFilterComponentProperties(IComponent component, IDictionary properties) {
			FilterComponentProperties?.Invoke(component, properties);
		}
		public static void ReplaceProperty(IDictionary properties, System.Type designerType, string name, params System.Attribute[] attributes) {
			if(properties[name] is PropertyDescriptor property) {
				var all = new System.Collections.Generic.List<System.Attribute>(property.Attributes.Cast<System.Attribute>());
				all.AddRange(attributes);
				properties[name] = TypeDescriptor.CreateProperty(designerType, name, property.PropertyType, all.ToArray());
			}
		}
		protected IDesignerHost fDesignerHost;
		protected IComponentChangeService changeService;
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			fDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			changeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
		}
		protected override IComponent ParentComponent { get { return base.ParentComponent; } }
		protected virtual void GetFilteredProperties(List<string> names) {
		}
		protected override void PostFilterProperties(IDictionary properties) {
			base.PostFilterProperties(properties);
			var names = new List<string>();
			GetFilteredProperties(names);
			foreach(string name in names)
				if(properties[name] is PropertyDescriptor property)
					properties[name] = TypeDescriptor.CreateProperty(property.ComponentType, property, BrowsableAttribute.No);
		}
	}
}
