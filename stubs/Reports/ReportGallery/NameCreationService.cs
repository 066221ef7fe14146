/*
 * Stand-in for the reporting engine's naming of gallery items: a display name no sibling in the
 * same folder uses (a number is appended when it is taken), and the name of a new item made from
 * components.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.ReportGallery {
	public partial class NameCreationService {
		readonly List<GalleryItem> items;
		public NameCreationService(IEnumerable<GalleryItem> items) {
			this.items = items.ToList();
		}
		public string GetDisplayName(string name, string sid) {
			HashSet<string> used = new HashSet<string>(items.Where(x => x.SID == sid).Select(x => x.DisplayName));
			if(!used.Contains(name))
				return name;
			for(int i = 1; ; i++) {
				string candidate = name + " " + i;
				if(!used.Contains(candidate))
					return candidate;
			}
		}
		public static string GetName(IEnumerable components) {
			string[] names = components.OfType<IComponent>().Select(x => x.Site != null ? x.Site.Name : x.GetType().Name).ToArray();
			return string.Join(", ", names);
		}
	}
}
