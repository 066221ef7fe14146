/*
 * Stand-in for the UI-control suite's toolbox image attribute (24 pixels): the image is the
 * resource named "ResourceName, AssemblyName", read as a stream.
 */
using System;
using System.IO;
using System.Reflection;

namespace DevExpress.Utils.Design {
	[AttributeUsage(AttributeTargets.Class)]
	public partial class ToolboxBitmap24Attribute : Attribute {
		readonly string uri;
		public ToolboxBitmap24Attribute(string uri) {
			this.uri = uri;
		}
		public Stream GetStream() {
			string[] parts = uri.Split(',');
			return Assembly.Load(parts[1].Trim()).GetManifestResourceStream(parts[0].Trim());
		}
	}
}
