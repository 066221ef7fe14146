/*
 * Stand-in for the data layer's contract of what says whether a field is shown.
 */
using System.ComponentModel;

namespace DevExpress.Data.Browsing.Design {
	public interface IDataBrowserPropertyHandler {
		bool IsVisible(PropertyDescriptor property);
	}
}
