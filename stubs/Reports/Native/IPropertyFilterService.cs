/*
 * Stand-in for the reporting engine's service that narrows the properties shown for an object.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	public interface IPropertyFilterService {
		void FilterProperties(IDictionary<string, PropertyDescriptor> properties, object component);
	}
}
