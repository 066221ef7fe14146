/*
 * Builds band captions as text: a band's kind and its name in brackets, plus a group band's level
 * in parentheses when asked, or a group band kind with a level alone.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class BandDesigner {
		public static string GetBandDescription(Band band, bool includeLevel) {
			string description = band.BandKind + " [" + band.Name + "]";
			GroupBand groupBand = band as GroupBand;
			return includeLevel && groupBand != null ? description + " (" + groupBand.Level + ")" : description;
		}
		public static string GetGroupBandHolderDescription(BandKind groupBandKind, int level) {
			return groupBandKind + " (" + level + ")";
		}
	}
}
