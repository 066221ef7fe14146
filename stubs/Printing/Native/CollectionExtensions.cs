/*
 * Stand-in for the printing layer's collection helpers.
 */
using System;

namespace DevExpress.XtraPrinting.Native {
	public static partial class CollectionExtensions {
		public static T[] Exclude<T>(this T[] items, T item) {
			return Array.FindAll(items, x => !Equals(x, item));
		}
	}
}
