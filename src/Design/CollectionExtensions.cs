/*
 * Small queries the commands make of their lists: whether every item of a list passes a test,
 * and the names of a list of styles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class CollectionExtensions {
		public static bool TrueForAll(this ArrayList list, Predicate<object> match) {
			foreach(object item in list)
				if(!match(item))
					return false;
			return true;
		}
		public static string[] GetNames(this List<XRControlStyle> styles) {
			return styles.Select(style => style.Name).ToArray();
		}
	}
}
