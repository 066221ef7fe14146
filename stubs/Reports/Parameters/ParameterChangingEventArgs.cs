/*
 * Stand-in for the reporting engine's arguments of a parameter rename that a handler may cancel.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Parameters {
	public partial class ParameterChangingEventArgs : CancelEventArgs {
		public ParameterChangingEventArgs(string name) {
			Name = name;
		}
		public string Name { get; private set; }
	}
}
