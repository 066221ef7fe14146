/*
 * Stand-in for the reporting engine's contract of an object that names its extensions.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Native {
	public interface IExtensionsProvider {
		IDictionary<string, string> Extensions { get; }
	}
}
