/*
 * Component serialization for the designer's undo engine. A store keeps, in memory, the values of
 * the members it was given (the items of a read-only collection member with the properties of
 * those that are no components, the properties of an object serialized as content, so changes
 * made inside them are undone too) and the whole components
 * it was given with their names. Deserializing a store into a container adds its components back
 * to the container when they are not in it and sets the members to the kept values, announcing a
 * collection it puts back as a change of its owner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Linq;

namespace DevExpress.XtraReports.Design {
	public class ReportSerializationService : ComponentSerializationService {
		public override SerializationStore CreateStore() {
			return new Store();
		}
		public override SerializationStore LoadStore(Stream stream) {
			throw new NotSupportedException();
		}
		public override void Serialize(SerializationStore store, object value) {
			IComponent component = value as IComponent;
			((Store)store).Components.Add(new KeyValuePair<object, string>(value, component != null && component.Site != null ? component.Site.Name : null));
		}
		public override void SerializeAbsolute(SerializationStore store, object value) {
			Serialize(store, value);
		}
		public override void SerializeMember(SerializationStore store, object owningObject, MemberDescriptor member) {
			PropertyDescriptor property = member as PropertyDescriptor;
			if(property == null)
				return;
			object value = property.GetValue(owningObject);
			if(!(value is IList) && value != null && property.SerializationVisibility == DesignerSerializationVisibility.Content) {
				SerializeContent(store, value);
				if(property.IsReadOnly)
					return;
			}
			if(property.IsReadOnly && value is IList) {
				value = ((IList)value).Cast<object>().ToArray();
				foreach(object item in (object[])value)
					if(item != null && !(item is IComponent) && !(item is string) && !item.GetType().IsValueType)
						SerializeContent(store, item);
			}
			((Store)store).Members.Add(new MemberValue(owningObject, property, value));
		}
		void SerializeContent(SerializationStore store, object value) {
			foreach(PropertyDescriptor nested in TypeDescriptor.GetProperties(value))
				SerializeMember(store, value, nested);
		}
		public override void SerializeMemberAbsolute(SerializationStore store, object owningObject, MemberDescriptor member) {
			SerializeMember(store, owningObject, member);
		}
		public override ICollection Deserialize(SerializationStore store) {
			return DeserializeCore((Store)store, null);
		}
		public override ICollection Deserialize(SerializationStore store, IContainer container) {
			return DeserializeCore((Store)store, container);
		}
		public override void DeserializeTo(SerializationStore store, IContainer container, bool validateRecycledTypes, bool applyDefaults) {
			DeserializeCore((Store)store, container);
		}
		static ICollection DeserializeCore(Store store, IContainer container) {
			List<object> objects = new List<object>();
			foreach(KeyValuePair<object, string> item in store.Components) {
				IComponent component = item.Key as IComponent;
				if(container != null && component != null && component.Site == null)
					container.Add(component, item.Value);
				objects.Add(item.Key);
			}
			foreach(MemberValue member in store.Members) {
				if(member.Property.IsReadOnly) {
					IList list = member.Property.GetValue(member.Owner) as IList;
					object[] items = member.Value as object[];
					if(list == null || items == null)
						continue;
					list.Clear();
					foreach(object listItem in items)
						list.Add(listItem);
					((member.Owner as IComponent)?.Site?.GetService(typeof(IComponentChangeService)) as IComponentChangeService)?.OnComponentChanged(member.Owner, member.Property, null, null);
				} else
					member.Property.SetValue(member.Owner, member.Value);
			}
			return objects;
		}

		class MemberValue {
			public MemberValue(object owner, PropertyDescriptor property, object value) {
				Owner = owner;
				Property = property;
				Value = value;
			}
			public object Owner { get; private set; }
			public PropertyDescriptor Property { get; private set; }
			public object Value { get; private set; }
		}
		class Store : SerializationStore {
			public readonly List<KeyValuePair<object, string>> Components = new List<KeyValuePair<object, string>>();
			public readonly List<MemberValue> Members = new List<MemberValue>();
			public override ICollection Errors { get { return new object[0]; } }
			public override void Close() {
			}
			public override void Save(Stream stream) {
				throw new NotSupportedException();
			}
		}
	}
}
