/*
 * Sends trace output to the designer's output service, and every write ends in one OutputString
 * call. TraceData writes the event type as a prefix, then the data's text on the same line.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
namespace DevExpress.XtraReports.Design {
	public class DesignTraceListener : TraceListener {
		private readonly IOutputService serv;
		public DesignTraceListener(IOutputService serv, string name) : base(name) {
			this.serv = serv;
		}
		public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data) {
			// With no Filter every event is written; otherwise only the events the filter accepts.
			if(this.Filter == null || this.Filter.ShouldTrace(eventCache, source, eventType, id, null, null, data, null)) {
				// Example: a Warning event with data "x" outputs "Warning: " and then "x\r\n".
				WriteHeader(eventType);
				string message = string.Empty;
				if(data != null)
					message = data.ToString();
				WriteLine(message);
			}
		}
		private void WriteHeader(TraceEventType eventType) {
			Write(string.Format(CultureInfo.InvariantCulture, "{0}: ", eventType));
		}
		public override void Write(string message) {
			WriteCore(message);
		}
		public override void WriteLine(string message) {
			// The appended CRLF closes each line in the output pane.
			WriteCore(message + "\r\n");
		}
		private void WriteCore(string message) {
			this.serv.OutputString(message);
		}
	}
}
