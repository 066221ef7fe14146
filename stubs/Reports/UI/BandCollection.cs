/*
 * Stand-in for the reporting engine's collection of a report's bands.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.UI {
	public partial class BandCollection : OwnedCollection<Band> {
		public BandCollection(XtraReportBase owner) : base(owner) { }
		public Band GetBandByType(System.Type bandType) {
			foreach(Band band in this)
				if(bandType.IsInstanceOfType(band))
					return band;
			return null;
		}
	}
}
