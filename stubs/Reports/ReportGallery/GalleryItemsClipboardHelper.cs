/*
 * Stand-in for the reporting engine's clipboard form of gallery items: the items as XML bytes.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace DevExpress.XtraReports.ReportGallery {
	public static partial class GalleryItemsClipboardHelper {
		static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<GalleryItem>));
		public static byte[] CreateDataObject(IList<GalleryItem> items) {
			using(MemoryStream stream = new MemoryStream()) {
				serializer.Serialize(stream, new List<GalleryItem>(items));
				return stream.ToArray();
			}
		}
		public static IList<GalleryItem> CreateGalleryItems(byte[] data) {
			if(data == null)
				return null;
			using(MemoryStream stream = new MemoryStream(data))
				return (List<GalleryItem>)serializer.Deserialize(stream);
		}
	}
}
