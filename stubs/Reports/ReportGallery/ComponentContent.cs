/*
 * Stand-in for the reporting engine's storage of gallery layouts: components written as XML with
 * their type, name, the properties that convert to text, and their nested controls and bands, and
 * read back as new components.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.ReportGallery {
	static partial class ComponentContent {
		public static byte[] Write(IEnumerable<IComponent> components) {
			XElement root = new XElement("Components", components.Select(WriteComponent));
			using(MemoryStream stream = new MemoryStream()) {
				root.Save(stream);
				return stream.ToArray();
			}
		}
		static XElement WriteComponent(IComponent component) {
			XElement element = new XElement("Component", new XAttribute("Type", component.GetType().AssemblyQualifiedName));
			string name = component.Site != null ? component.Site.Name : TypeDescriptor.GetProperties(component)["Name"]?.GetValue(component) as string;
			if(name != null)
				element.Add(new XAttribute("Name", name));
			foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(component)) {
				if(property.IsReadOnly || !property.IsBrowsable || property.Name == "Name")
					continue;
				TypeConverter converter = property.Converter;
				object value = property.GetValue(component);
				if(value == null || !converter.CanConvertTo(typeof(string)) || !converter.CanConvertFrom(typeof(string)))
					continue;
				element.Add(new XElement("Property", new XAttribute("Name", property.Name), new XAttribute("Value", converter.ConvertToInvariantString(value))));
			}
			XRControl control = component as XRControl;
			if(control != null)
				element.Add(control.ChildControls.Select(WriteComponent));
			return element;
		}
		public static object[] Read(byte[] content) {
			using(MemoryStream stream = new MemoryStream(content))
				return XElement.Load(stream).Elements("Component").Select(ReadComponent).ToArray();
		}
		static IComponent ReadComponent(XElement element) {
			IComponent component = (IComponent)Activator.CreateInstance(Type.GetType((string)element.Attribute("Type"), true));
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component);
			foreach(XElement propertyElement in element.Elements("Property")) {
				PropertyDescriptor property = properties[(string)propertyElement.Attribute("Name")];
				if(property != null)
					property.SetValue(component, property.Converter.ConvertFromInvariantString((string)propertyElement.Attribute("Value")));
			}
			string name = (string)element.Attribute("Name");
			PropertyDescriptor nameProperty = properties["Name"];
			if(name != null && nameProperty != null && !nameProperty.IsReadOnly)
				nameProperty.SetValue(component, name);
			XRControl control = component as XRControl;
			if(control != null) {
				foreach(XElement childElement in element.Elements("Component"))
					((XRControl)ReadComponent(childElement)).Parent = control;
			}
			return component;
		}
	}
}
