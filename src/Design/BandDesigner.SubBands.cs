/*
 * Designer of a band: a sub-band created through the designer host goes into the sub-bands of the
 * band its designer finds as the parent.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class BandDesigner {
		public override void InitializeNewComponentCore() {
			base.InitializeNewComponentCore();
			SubBand subBand = Band as SubBand;
			if(subBand == null || subBand.Parent != null)
				return;
			Band parent = FindParent() as Band;
			if(parent == null)
				return;
			RaiseComponentChanging(changeService, parent, nameof(Band.SubBands));
			parent.SubBands.Add(subBand);
			RaiseComponentChanged(changeService, parent, TypeDescriptor.GetProperties(parent)[nameof(Band.SubBands)], null, null);
		}
	}
}
