/*
 * Chooses the bounds adapter for a control: bands, cross-band controls and table cells each get
 * their own adapter, and any other control gets the generic one. The static helper looks up the
 * registered service through the given provider and returns null when either one is missing.
 */
using DevExpress.XtraReports.UI;
using System;

namespace DevExpress.XtraReports.Design.Adapters {
	class BoundsAdapterService : IBoundsAdapterService {
		public static IBoundsAdapter GetAdapter(XRControl xrControl, IServiceProvider servProvider) {
			if(servProvider == null) return null;
			IBoundsAdapterService service = servProvider.GetService(typeof(IBoundsAdapterService)) as IBoundsAdapterService;
			if (service == null) return null;
			return service.GetBoundsAdapter(xrControl);
		}
		IServiceProvider servProvider;
		public BoundsAdapterService(IServiceProvider servProvider){
			this.servProvider = servProvider;
		}
		public virtual IBoundsAdapter GetBoundsAdapter(XRControl xrControl){
			// The checks run in order, so the first type that matches decides the adapter.
			if(xrControl is Band)
				return new BandBoundsAdapter(xrControl, servProvider);
			if(xrControl is XRCrossBandControl)
				return new CrossBandBoundsAdapter((XRCrossBandControl)xrControl, servProvider);
			if(xrControl is XRTableRow)
				return new TableRowBoundsAdapter((XRTableRow)xrControl, servProvider);
			if (xrControl is XRTableCell)
				return new TableCellBoundsAdapter((XRTableCell)xrControl, servProvider);
			return new BoundsAdapter(xrControl, servProvider);
		}
	}
}
