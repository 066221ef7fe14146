/*
 * Stand-in for the reporting engine's resource loader: a cursor embedded beside the given type.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Native {
	public partial class ResLoaderBase {
		public static Cursor LoadColoredCursor(string name, Type type) {
			using(Stream stream = type.Assembly.GetManifestResourceStream(type.Namespace + "." + name))
				return new Cursor(stream);
		}
	}
}
