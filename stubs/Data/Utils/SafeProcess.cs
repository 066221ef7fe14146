/*
 * Stand-in for the data layer's process starter: opens a file or URL through the shell.
 */
using System.Diagnostics;

namespace DevExpress.Data.Utils {
	public static partial class SafeProcess {
		public static Process Start(string fileName, string arguments, string workingDirectory) {
			var info = new ProcessStartInfo(fileName) { UseShellExecute = true };
			if(arguments != null)
				info.Arguments = arguments;
			if(workingDirectory != null)
				info.WorkingDirectory = workingDirectory;
			return Process.Start(info);
		}
	}
}
