/*
 * Stand-in for the reporting engine's report gallery store: one gallery and its tree state kept as
 * XML files in a folder (the user's local application data unless set), a gallery saved with the
 * items changed, added or removed put into it first, the differences between the items shown and
 * the stored ones, and gallery items made from components and components made again from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.DataAccess;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Extensions {
	public partial class ReportGalleryExtension {
		static readonly XmlSerializer stateSerializer = new XmlSerializer(typeof(GalleryState));
		static ReportGalleryExtension instance;
		public static ReportGalleryExtension Instance {
			get { return instance ?? (instance = new ReportGalleryExtension()); }
		}
		public static string Folder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ReportGallery");
		static string GalleryFile { get { return Path.Combine(Folder, "Gallery.xml"); } }
		static string StateFile { get { return Path.Combine(Folder, "GalleryState.xml"); } }
		public bool EnableSynchronization { get; set; }
		public bool TryLoadGallery(out Gallery gallery) {
			gallery = null;
			if(!File.Exists(GalleryFile))
				return false;
			using(FileStream stream = File.OpenRead(GalleryFile))
				gallery = Gallery.CreateFrom(stream);
			return true;
		}
		public void MigrateGallery(Gallery gallery) {
			foreach(GalleryItem root in gallery.CreateRootItems())
				if(!gallery.Items.Any(x => x.ID == root.ID))
					gallery.Items.Add(root);
		}
		public void SaveGalleryChanges(Gallery gallery, IEnumerable<GalleryItem> changedItems, GalleryChangeType changeType) {
			if(changeType != GalleryChangeType.None) {
				foreach(GalleryItem item in changedItems.ToList()) {
					gallery.Items.RemoveAll(x => x.ID == item.ID);
					if(changeType != GalleryChangeType.Remove)
						gallery.Items.Add(item.Clone());
				}
			}
			Directory.CreateDirectory(Folder);
			using(FileStream stream = File.Create(GalleryFile))
				gallery.SaveTo(stream);
		}
		public bool TryLoadGalleryState(out GalleryState state) {
			state = null;
			if(!File.Exists(StateFile))
				return false;
			using(FileStream stream = File.OpenRead(StateFile))
				state = (GalleryState)stateSerializer.Deserialize(stream);
			return true;
		}
		public void SaveGalleryState(GalleryState state) {
			Directory.CreateDirectory(Folder);
			using(FileStream stream = File.Create(StateFile))
				stateSerializer.Serialize(stream, state);
		}
		public void GetChanges(IList<GalleryItem> items, out GalleryChangesEventArgs args) {
			args = new GalleryChangesEventArgs();
			Gallery stored;
			if(!TryLoadGallery(out stored))
				return;
			foreach(GalleryItem item in stored.Items) {
				GalleryItem shown = items.FirstOrDefault(x => x.ID == item.ID);
				if(shown == null)
					args.NewItems.Add(item);
				else if(shown.DisplayName != item.DisplayName || shown.SID != item.SID)
					args.ChangedItems.Add(item);
			}
			args.DeletedItems.AddRange(items.Where(x => !stored.Items.Any(item => item.ID == x.ID)));
		}
		public bool CanCreateGalleryItem(ICollection components) {
			return GetItemKind(components.OfType<IComponent>().ToList()) != null;
		}
		public GalleryItem CreateGalleryItem(IEnumerable components) {
			List<IComponent> list = components.OfType<IComponent>().ToList();
			string kind = GetItemKind(list);
			if(kind == null)
				return null;
			return new GalleryItem { ItemKind = kind, ItemType = GetItemType(kind, list), Content = ComponentContent.Write(list) };
		}
		static GalleryItemType GetItemType(string kind, List<IComponent> components) {
			if(kind != "Control")
				return GalleryItemType.View;
			if(components.Count > 1)
				return GalleryItemType.MultipleControl;
			IComponent control = components[0];
			if(control is XRLabel)
				return GalleryItemType.Label;
			if(control is XRPictureBox)
				return GalleryItemType.PictureBox;
			if(control is XRTable)
				return GalleryItemType.Table;
			if(control is XRPanel)
				return GalleryItemType.Panel;
			if(control is XRChart)
				return GalleryItemType.Chart;
			return GalleryItemType.Other;
		}
		static string GetItemKind(List<IComponent> components) {
			if(components.Count == 0)
				return null;
			if(components.Count == 1 && components[0] is XtraReport)
				return "Report";
			if(components.Count == 1 && components[0] is Band && !(components[0] is XtraReportBase))
				return "Band";
			if(components.All(x => x is XRControl && !(x is Band)))
				return "Control";
			if(components.All(x => x is IDataComponent))
				return "Component";
			if(components.All(x => x is XRControlStyle))
				return "Style";
			return null;
		}
		public object CreateComponent(GalleryItem item) {
			return item.Content != null ? ComponentContent.Read(item.Content) : new object[0];
		}
		public bool TryCreateComponent(GalleryItem item, out object component) {
			try {
				component = CreateComponent(item);
				return true;
			} catch(Exception) {
				component = null;
				return false;
			}
		}
		public static IEnumerable CreateComponents(ReportGalleryExtension extension, GalleryItem item) {
			return extension.CreateComponent(item) as IEnumerable;
		}
	}
}
