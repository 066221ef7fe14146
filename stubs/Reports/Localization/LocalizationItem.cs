/*
 * Stand-in for the reporting engine's translations: one item holds a component's property value
 * in one culture.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Localization {
	public partial class LocalizationItem {
		public LocalizationItem(object component, string culture, string propertyName, string value) {
			Component = component;
			Culture = culture;
			PropertyName = propertyName;
			Value = value;
		}
		public object Component { get; private set; }
		public string Culture { get; private set; }
		public string PropertyName { get; private set; }
		public string Value { get; set; }
	}
}
