/*
 * Stand-in for the UI-control suite's toolbox image attribute (vector): the image is the resource
 * named "ResourceName, AssemblyName", read as a stream.
 */
using System;
using System.IO;
using System.Reflection;

namespace DevExpress.Utils.Design {
	[AttributeUsage(AttributeTargets.Class)]
	public partial class ToolboxSvgImageAttribute : Attribute {
		readonly string uri;
		public ToolboxSvgImageAttribute(string uri) {
			this.uri = uri;
		}
		public Stream GetStream() {
			string[] parts = uri.Split(',');
			return Assembly.Load(parts[1].Trim()).GetManifestResourceStream(parts[0].Trim());
		}
	}
}
