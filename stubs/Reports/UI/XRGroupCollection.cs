/*
 * Stand-in for the reporting engine's group levels of a report: one group per level that a group
 * header or footer of the report holds, in level order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XRGroupCollection : ReadOnlyCollection<XRGroup> {
		public XRGroupCollection(IEnumerable<GroupBand> bands) : base(CreateGroups(bands)) {
		}
		static IList<XRGroup> CreateGroups(IEnumerable<GroupBand> bands) {
			List<XRGroup> groups = new List<XRGroup>();
			foreach(IGrouping<int, GroupBand> level in bands.GroupBy(band => band.Level).OrderBy(level => level.Key))
				groups.Add(new XRGroup() { Header = level.OfType<GroupHeaderBand>().FirstOrDefault(), Footer = level.OfType<GroupFooterBand>().FirstOrDefault() });
			return groups;
		}
		public bool TryGetValue(int level, out XRGroup group) {
			group = level >= 0 && level < Count ? this[level] : null;
			return group != null;
		}
	}
}
