/*
 * Stand-in for the reporting engine's stored event handlers of one object.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Serialization {
	public partial class HandlerBinding {
		public HandlerBinding(object obj, IEnumerable<EventHandlerInfo> handlers) {
			Object = obj;
			Handlers = handlers;
		}
		public object Object { get; private set; }
		public IEnumerable<EventHandlerInfo> Handlers { get; private set; }
	}
}
