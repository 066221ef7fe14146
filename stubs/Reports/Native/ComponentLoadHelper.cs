/*
 * Stand-in for the reporting engine's helper that finds the components a report refers to besides
 * its bands and controls (data sources, styles and the like): the unsited component values of the
 * report's and its controls' properties whose type is enabled, each with the name it carries, and
 * a free name for one in a designer host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public partial class ComponentLoadHelper {
		public Dictionary<IComponent, string> GetComponentsFromReport(XtraReport report) {
			Dictionary<IComponent, string> components = new Dictionary<IComponent, string>();
			Collect(report, components);
			return components;
		}
		void Collect(XRControl control, Dictionary<IComponent, string> components) {
			foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(control)) {
				IComponent value = property.PropertyType.IsValueType ? null : property.GetValue(control) as IComponent;
				if(value == null || value is XRControl || value.Site != null || components.ContainsKey(value) || !IsEnabledType(value.GetType()))
					continue;
				components.Add(value, TypeDescriptor.GetProperties(value)["Name"]?.GetValue(value) as string);
			}
			if(control is XtraReportBase report)
				foreach(Band band in report.Bands)
					Collect(band, components);
			foreach(XRControl child in control.Controls)
				Collect(child, components);
		}
		protected virtual bool IsEnabledType(Type type) {
			return true;
		}
		public static string GetComponentName(IComponent component, string name, IDesignerHost host) {
			string baseName = string.IsNullOrEmpty(name) ? char.ToLower(component.GetType().Name[0]) + component.GetType().Name.Substring(1) : name;
			string result = baseName;
			for(int i = 1; host.Container.Components[result] != null; i++)
				result = baseName + i;
			return result;
		}
	}
}
