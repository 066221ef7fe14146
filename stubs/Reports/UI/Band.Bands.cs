/*
 * Stand-in for the reporting engine's bands: a band can move up or down while a band of its kind
 * lies that way in the collection that holds it (its report's bands or its band's sub-bands).
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public abstract partial class Band : IMoveableBand {
		public bool CanBeMoved(BandReorderDirection direction) {
			IEnumerable<Band> bands = this is SubBand ? (Parent as Band)?.SubBands.Cast<Band>() : (Parent as XtraReportBase)?.Bands;
			if(bands == null)
				return false;
			List<Band> sameKind = bands.Where(band => band.BandKind == BandKind).ToList();
			int position = sameKind.IndexOf(this) + (direction == BandReorderDirection.Up ? -1 : 1);
			return position >= 0 && position < sameKind.Count;
		}
	}
}
