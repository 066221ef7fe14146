/*
 * Stand-in for the reporting engine's report gallery item: a folder or a stored layout with its
 * id, the id of the folder that holds it (none for a root folder), the name shown, its kind and
 * the stored components.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System;

namespace DevExpress.XtraReports.ReportGallery {
	[Serializable]
	public partial class GalleryItem {
		public string ID { get; set; } = Guid.NewGuid().ToString();
		public string SID { get; set; }
		public string DisplayName { get; set; }
		public string ItemKind { get; set; }
		public byte[] Content { get; set; }
		[XmlIgnore]
		public bool IsContainer { get { return ItemKind != null && ItemKind.EndsWith("Container"); } }
		[XmlIgnore]
		public bool IsRootContainer { get { return IsContainer && SID == null; } }
		public bool AnyKind(params string[] kinds) {
			return kinds.Contains(ItemKind);
		}
		public bool IsParentOf(GalleryItem item) {
			return item != null && item.SID == ID;
		}
		public IEnumerable<GalleryItem> GetNestedItems(IEnumerable<GalleryItem> items) {
			List<GalleryItem> all = items.ToList();
			foreach(GalleryItem child in all.Where(x => x.SID == ID)) {
				yield return child;
				foreach(GalleryItem nested in child.GetNestedItems(all))
					yield return nested;
			}
		}
		public void UpdateNewItemsIDs(Gallery gallery, IList<GalleryItem> items) {
			Dictionary<string, string> newIDs = items.ToDictionary(x => x.ID, x => Guid.NewGuid().ToString());
			foreach(GalleryItem item in items) {
				string parentID;
				item.SID = item.SID != null && newIDs.TryGetValue(item.SID, out parentID) ? parentID : ID;
				item.ID = newIDs[item.ID];
			}
		}
		internal GalleryItem Clone() {
			return (GalleryItem)MemberwiseClone();
		}
	}
}
