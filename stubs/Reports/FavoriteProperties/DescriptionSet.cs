/*
 * Stand-in for the reporting engine's saved favorite properties: the names of the properties kept
 * for each component type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.FavoriteProperties {
	[Serializable]
	public partial class DescriptionSet {
		public List<Description> Items { get; set; } = new List<Description>();
		public void SetProperties(string typeName, string[] properties) {
			Items.RemoveAll(x => x.TypeName == typeName);
			Items.Add(new Description { TypeName = typeName, Properties = properties });
		}
		public bool TryGetProperties(string typeName, out string[] properties) {
			Description description = Items.FirstOrDefault(x => x.TypeName == typeName);
			properties = description != null ? description.Properties : null;
			return description != null;
		}
	}
}
