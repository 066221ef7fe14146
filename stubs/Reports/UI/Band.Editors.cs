/*
 * Stand-in for the reporting engine's bands: the sub-bands a band holds, edited in the designer
 * by the project's sub-band collection editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public abstract partial class Band {
		SubBandCollection subBands;
		[Editor("DevExpress.XtraReports.Design.SubBandCollectionEditor, Designer", typeof(UITypeEditor))]
		public SubBandCollection SubBands { get { return subBands ?? (subBands = new SubBandCollection(this)); } }
	}
}
