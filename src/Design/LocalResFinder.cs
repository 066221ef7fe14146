/*
 * Finds the library's own embedded resources: their full names are this type's namespace
 * followed by the resource's path.
 */
using System.Reflection;

namespace DevExpress.XtraReports.Design {
	public class LocalResFinder {
		public static Assembly Assembly { get { return typeof(LocalResFinder).Assembly; } }
		public static string GetFullName(string name) {
			return typeof(LocalResFinder).Namespace + "." + name;
		}
	}
}
