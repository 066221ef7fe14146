/*
 * Stand-in for the reporting engine's naming of new components: the type's name, less its "XR"
 * prefix and starting in lower case, followed by the first number no existing name uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.Serialization {
	public partial class XRNameCreationService {
		public static string CreateNameByType(ComponentCollection components, Type type) {
			return CreateNameByType(components.Cast<IComponent>().Where(x => x.Site != null).Select(x => x.Site.Name), type);
		}
		public static string CreateNameByType(IEnumerable<string> names, Type type) {
			string baseName = type.Name.StartsWith("XR") && type.Name.Length > 2 ? type.Name.Substring(2) : type.Name;
			baseName = char.ToLowerInvariant(baseName[0]) + baseName.Substring(1);
			HashSet<string> used = new HashSet<string>(names, StringComparer.OrdinalIgnoreCase);
			for(int i = 1; ; i++) {
				string name = baseName + i;
				if(!used.Contains(name))
					return name;
			}
		}
	}
}
