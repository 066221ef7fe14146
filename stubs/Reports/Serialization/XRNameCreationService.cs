/*
 * Stand-in for the reporting engine's naming of new components: the type's name with its leading
 * capitals lowered (XRLabel gives xrLabel), followed by the lowest number no given name has yet.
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
			HashSet<string> used = new HashSet<string>(names.Where(name => name != null), StringComparer.OrdinalIgnoreCase);
			string typeName = type.Name;
			int upper = 0;
			while(upper < typeName.Length && char.IsUpper(typeName[upper]))
				upper++;
			if(upper > 1 && upper < typeName.Length)
				upper--;
			string prefix = typeName.Substring(0, Math.Max(upper, 1)).ToLowerInvariant() + typeName.Substring(Math.Max(upper, 1));
			for(int i = 1; ; i++)
				if(!used.Contains(prefix + i))
					return prefix + i;
		}
	}
}
