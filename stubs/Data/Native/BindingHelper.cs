/*
 * Stand-in for the data layer's binding helpers: joining the non-empty parts of a data member path.
 */
using System.Linq;

namespace DevExpress.Data.Native {
	public static partial class BindingHelper {
		public static string JoinStrings(string separator, params string[] values) {
			return string.Join(separator, values.Where(value => !string.IsNullOrEmpty(value)));
		}
	}
}
