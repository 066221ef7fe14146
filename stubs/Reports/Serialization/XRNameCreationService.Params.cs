/*
 * Stand-in for the reporting engine's naming of new objects: the type name in lower camel case
 * followed by the first number that no existing name takes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.Serialization {
	public partial class XRNameCreationService {
		public static string CreateNameByType(IEnumerable<string> names, Type type) {
			var taken = new HashSet<string>(names ?? Enumerable.Empty<string>());
			string prefix = char.ToLower(type.Name[0]) + type.Name.Substring(1);
			for(int i = 1; ; i++)
				if(!taken.Contains(prefix + i))
					return prefix + i;
		}
		public static string CreateNameByType(ComponentCollection components, Type type) {
			return CreateNameByType(components.Cast<IComponent>().Where(c => c.Site != null).Select(c => c.Site.Name), type);
		}
	}
}
