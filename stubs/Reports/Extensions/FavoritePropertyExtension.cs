/*
 * Stand-in for the reporting engine's store of favorite properties: the set kept as an XML file in
 * a folder (the user's local application data unless set), and the type whose favorites a
 * component of a type shares: the nearest engine type it is or derives from, none for other
 * components.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using DevExpress.XtraReports.FavoriteProperties;

namespace DevExpress.XtraReports.Extensions {
	public partial class FavoritePropertyExtension {
		static readonly XmlSerializer serializer = new XmlSerializer(typeof(DescriptionSet));
		static FavoritePropertyExtension instance;
		public static FavoritePropertyExtension Instance {
			get { return instance ?? (instance = new FavoritePropertyExtension()); }
		}
		public static string Folder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FavoriteProperties");
		static string FileName { get { return Path.Combine(Folder, "FavoriteProperties.xml"); } }
		public bool TryLoadProperties(out DescriptionSet descriptions) {
			descriptions = null;
			if(!File.Exists(FileName))
				return false;
			using(FileStream stream = File.OpenRead(FileName))
				descriptions = (DescriptionSet)serializer.Deserialize(stream);
			return true;
		}
		public void SaveProperties(DescriptionSet descriptions) {
			Directory.CreateDirectory(Folder);
			using(FileStream stream = File.Create(FileName))
				serializer.Serialize(stream, descriptions);
		}
		public Type FindComponentType(Type type) {
			for(Type current = type; current != null; current = current.BaseType)
				if(current.Assembly == typeof(FavoritePropertyExtension).Assembly)
					return current;
			return null;
		}
	}
}
