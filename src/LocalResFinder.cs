/*
 * Anchor of the library's embedded resources: their names start with this class's namespace, and
 * they live in its assembly.
 */
using System.Reflection;

namespace DevExpress.XtraReports {
	public class LocalResFinder {
		public static Assembly Assembly { get { return typeof(LocalResFinder).Assembly; } }
		public static string GetFullName(string name) {
			return typeof(LocalResFinder).Namespace + "." + name;
		}
	}
}
