/*
 * Stand-in for the reporting engine's report base: the display name of a data field, each part of
 * its path shown by the display name of the data source property it names.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase {
		public string GetFieldDisplayName(string dataMember) {
			return MapFieldPath(dataMember, true);
		}
		internal string GetFieldRealName(string displayPath) {
			return MapFieldPath(displayPath, false);
		}
		string MapFieldPath(string path, bool toDisplay) {
			if(string.IsNullOrEmpty(path) || DataSource == null)
				return path;
			string[] parts = path.Split('.');
			string realPath = DataMember ?? string.Empty;
			for(int i = 0; i < parts.Length; i++) {
				PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(DataSource, realPath));
				PropertyDescriptor found = null;
				foreach(PropertyDescriptor property in properties)
					if((toDisplay ? property.Name : property.DisplayName) == parts[i]) {
						found = property;
						break;
					}
				if(found == null)
					return path;
				parts[i] = toDisplay ? found.DisplayName : found.Name;
				realPath = string.IsNullOrEmpty(realPath) ? found.Name : realPath + "." + found.Name;
			}
			return string.Join(".", parts);
		}
	}
}
