/*
 * Stand-in for the reporting engine's loader of inherited components: every component a field of
 * the report's class (or of its base classes) holds joins the container under the field's name,
 * marked inherited (read-only when the field is private), unless the IgnoreMember answer says to
 * leave it out. Components already in a container are skipped.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace DevExpress.XtraReports.UI {
	public partial class XRInheritanceService {
		public event EventHandler<IgnoreMemberEventArgs> IgnoreMember;
		public void AddInheritedComponents(IComponent component, IContainer container) {
			for(Type type = component.GetType(); type != null && type != typeof(object); type = type.BaseType) {
				foreach(FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if(!typeof(IComponent).IsAssignableFrom(field.FieldType))
						continue;
					IComponent value = field.GetValue(component) as IComponent;
					if(value == null || value == component || value.Site != null)
						continue;
					IgnoreMemberEventArgs args = new IgnoreMemberEventArgs(field, value);
					IgnoreMember?.Invoke(this, args);
					if(args.Ignore == true)
						continue;
					TypeDescriptor.AddAttributes(value, field.IsPrivate ? InheritanceAttribute.InheritedReadOnly : InheritanceAttribute.Inherited);
					container.Add(value, field.Name);
				}
			}
		}
	}
}
