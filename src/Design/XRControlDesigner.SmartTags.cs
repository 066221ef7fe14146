/*
 * Designer of a report control: a property's data binding as the smart tag shows it (the data
 * source and member, empty without one), and a new binding of the property set with change
 * notifications (an empty one removes it).
 */
using System.Linq;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesigner {
		public DesignBinding GetDesignBinding(string propertyName) {
			XRBinding binding = XRControl.DataBindings.FirstOrDefault(x => x.PropertyName == propertyName);
			return binding != null ? new DesignBinding(binding.DataSource, binding.DataMember) : new DesignBinding();
		}
		public void SetBinding(string propertyName, DesignBinding value) {
			RaiseComponentChanging(changeService, XRControl, nameof(XRControl.DataBindings));
			XRBinding binding = XRControl.DataBindings.FirstOrDefault(x => x.PropertyName == propertyName);
			if(binding != null)
				XRControl.DataBindings.Remove(binding);
			if(value != null && !string.IsNullOrEmpty(value.DataMember))
				XRControl.DataBindings.Add(new XRBinding(propertyName, value.DataSource, value.DataMember));
			RaiseComponentChanged(changeService, XRControl, nameof(XRControl.DataBindings), null, null);
		}
	}
}
