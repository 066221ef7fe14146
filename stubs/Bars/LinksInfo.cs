/*
 * Stand-in for the bars library's stored links of a bar.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars {
	public partial class LinksInfo : Collection<LinkPersistInfo> {
		public void AddRange(LinkPersistInfo[] links) {
			foreach(LinkPersistInfo link in links)
				Add(link);
		}
	}
}
