/*
 * Stand-in for the reporting engine's report gallery: its items, a root folder for each item kind,
 * and the items written to or read from a stream as XML.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace DevExpress.XtraReports.ReportGallery {
	public partial class Gallery {
		static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<GalleryItem>), new XmlRootAttribute("Gallery"));
		public List<GalleryItem> Items { get; } = new List<GalleryItem>();
		public GalleryItem[] CreateRootItems() {
			return ItemKind.Containers.Select(kind => new GalleryItem { ID = kind, ItemKind = kind, DisplayName = kind.Substring(0, kind.Length - "Container".Length) + "s" }).ToArray();
		}
		public void CopyFrom(IEnumerable<GalleryItem> items) {
			List<GalleryItem> copies = items.Select(x => x.Clone()).ToList();
			Items.Clear();
			Items.AddRange(copies);
		}
		public void SaveTo(Stream stream) {
			serializer.Serialize(stream, Items);
		}
		public static Gallery CreateFrom(Stream stream) {
			Gallery gallery = new Gallery();
			gallery.Items.AddRange((List<GalleryItem>)serializer.Deserialize(stream));
			return gallery;
		}
	}
}
