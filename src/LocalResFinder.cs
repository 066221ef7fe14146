/*
 * Anchor of the library's own embedded resources: their names are relative to this class's
 * namespace, in this class's assembly.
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
