/*
 * Stand-in for the utilities' URL resolver: makes a path relative to a base directory when it
 * lies inside it.
 */
using System;
using System.IO;

namespace DevExpress.Utils {
	public partial class UrlResolver {
		public static readonly UrlResolver Instance = new UrlResolver(AppDomain.CurrentDomain.BaseDirectory);
		readonly string baseDirectory;
		public UrlResolver(string baseDirectory) {
			this.baseDirectory = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}
		public bool TryGetRelativePath(string path, out string relativePath) {
			relativePath = null;
			if(string.IsNullOrEmpty(path) || !Path.IsPathRooted(path))
				return false;
			string full = Path.GetFullPath(path);
			if(!full.StartsWith(baseDirectory, StringComparison.Ordinal))
				return false;
			relativePath = full.Substring(baseDirectory.Length);
			return true;
		}
	}
}
