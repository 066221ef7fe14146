/*
 * Stand-in for the data layer's field filter: browsable fields are shown.
 */
using System.ComponentModel;

namespace DevExpress.Data.Browsing.Design {
	public partial class DataBrowserPropertyHandler : IDataBrowserPropertyHandler {
		public bool IsVisible(PropertyDescriptor property) {
			return property != null && property.IsBrowsable;
		}
	}
}
