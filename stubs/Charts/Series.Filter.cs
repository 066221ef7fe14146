/*
 * Stand-in for the chart library's series as a filtered component: its filter, edited by the
 * project's chart series filter editor, over the data fields of the chart that owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.XtraChartsDesignTime.DataProcessing.Filtering;

namespace DevExpress.XtraCharts {
	public partial class Series : IFilteredComponent {
		[Browsable(false)]
		public object Owner { get; internal set; }
		[Editor("DevExpress.XtraReports.Design.ChartSeriesFilterStringEditor, Designer", typeof(UITypeEditor))]
		public string FilterString { get; set; } = string.Empty;
		public IBoundPropertyCollection CreateFilterColumnCollection() {
			var container = Owner as IDataContainerBase2;
			if(container == null || container.GetEffectiveDataSource() == null)
				return null;
			return new BoundProperties(DataContext.GetListItemProperties(container.GetEffectiveDataSource(), container.GetEffectiveDataMember()));
		}
		sealed class BoundProperties : IBoundPropertyCollection {
			readonly List<IBoundProperty> properties = new List<IBoundProperty>();
			public BoundProperties(PropertyDescriptorCollection descriptors) {
				foreach(PropertyDescriptor descriptor in descriptors)
					properties.Add(new BoundProperty(descriptor));
			}
			public IEnumerator<IBoundProperty> GetEnumerator() {
				return properties.GetEnumerator();
			}
			IEnumerator IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}
		}
		sealed class BoundProperty : IBoundProperty {
			readonly PropertyDescriptor descriptor;
			public BoundProperty(PropertyDescriptor descriptor) {
				this.descriptor = descriptor;
			}
			public string Name { get { return descriptor.Name; } }
			public string DisplayName { get { return descriptor.DisplayName; } }
			public Type Type { get { return descriptor.PropertyType; } }
			public IBoundPropertyCollection Properties { get { return null; } }
		}
	}
}
