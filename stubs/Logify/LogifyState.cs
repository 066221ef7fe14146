/*
 * Stand-in for the crash-report client's state: the custom data added to the next report.
 */
using System.Collections.Generic;

namespace DevExpress.Logify {
	public partial class LogifyState {
		static readonly LogifyState instance = new LogifyState();
		public static LogifyState Instance { get { return instance; } }
		public IDictionary<string, string> CustomData { get; } = new Dictionary<string, string>();
	}
}
