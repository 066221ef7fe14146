/*
 * Small queries the commands make of their lists: whether every item of a list passes a test.
 */
using System;
using System.Collections;

namespace DevExpress.XtraReports.Design {
	public static class CollectionExtensions {
		public static bool TrueForAll(this ArrayList list, Predicate<object> match) {
			foreach(object item in list)
				if(!match(item))
					return false;
			return true;
		}
	}
}
