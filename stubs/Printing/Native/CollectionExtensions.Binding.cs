/*
 * Stand-in for the printing layer's collection helpers: a sequence without one item, and an action
 * run on each item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraPrinting.Native {
	public static partial class CollectionExtensions {
		public static IEnumerable<T> Exclude<T>(this IEnumerable<T> items, T item) {
			return items.Where(x => !Equals(x, item));
		}
		public static void ForEach<T>(this IEnumerable<T> items, Action<T> action) {
			foreach(T item in items.ToArray())
				action(item);
		}
	}
}
