/*
 * Stand-in for the reporting engine's base of reports: a band that holds bands.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase : Band {
		BandCollection bands;
		[Browsable(false)]
		[Editor("DevExpress.XtraReports.Design.BandCollectionEditor, Designer", typeof(System.Drawing.Design.UITypeEditor))]
		public BandCollection Bands { get { return bands ?? (bands = new BandCollection(this)); } }
		public override BandKind BandKind { get { return BandKind.None; } }
	}
}
