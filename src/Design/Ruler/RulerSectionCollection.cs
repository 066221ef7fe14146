/*
 * The sections of a ruler, found by the index of the band view info each one stands beside.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Design.Ruler {
	public class RulerSectionCollection : Collection<RulerSection> {
		readonly RulerBase ruler;
		public RulerSectionCollection(RulerBase ruler) {
			this.ruler = ruler;
		}
		public RulerSection GetBySectionIndex(int index) {
			foreach(RulerSection section in this)
				if(section.ViewInfoIndex == index)
					return section;
			return null;
		}
		protected override void InsertItem(int index, RulerSection item) {
			base.InsertItem(index, item);
			item.Ruler = ruler;
		}
	}
}
