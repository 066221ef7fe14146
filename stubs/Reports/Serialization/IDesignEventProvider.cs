/*
 * Stand-in for the reporting engine's source of the event handlers a designer binds: it reads an
 * object's handlers when a report is saved and takes the stored ones back when it is loaded.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Serialization {
	public interface IDesignEventProvider {
		IEnumerable<EventHandlerInfo> GetEventHandlers(object obj);
		void SetEventHadlers(IEnumerable<HandlerBinding> handlerBindings);
	}
}
