/*
 * Stand-in for the reporting engine's band members the commands use: whether the band shows
 * expanded in the designer, its sub-bands, and the band with every band nested in it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public abstract partial class Band {
		SubBandCollection subBands;
		[DefaultValue(true)]
		public bool Expanded { get; set; } = true;
		[Editor("DevExpress.XtraReports.Design.SubBandCollectionEditor, Designer", typeof(UITypeEditor))]
		public SubBandCollection SubBands { get { return subBands ?? (subBands = new SubBandCollection(this)); } }
		public IEnumerable<Band> EnumBandsRecursive() {
			yield return this;
			XtraReportBase report = this as XtraReportBase;
			if(report == null)
				yield break;
			foreach(Band band in report.Bands)
				foreach(Band nested in band.EnumBandsRecursive())
					yield return nested;
		}
	}
}
