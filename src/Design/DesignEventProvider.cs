/*
 * Reads the event handler names bound to an object through the designer's event binding service,
 * and later writes stored handler bindings back onto their objects. Reading is lazy and needs
 * nothing set first. Writing takes two calls: SetEventHadlers stores the bindings, then
 * ApplyEventBindings applies them and clears them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Serialization;

namespace DevExpress.XtraReports.Design {
    class DesignEventProvider : IDesignEventProvider {
        IEventBindingService svc;

        public DesignEventProvider(IEventBindingService svc) {
            this.svc = svc;
        }
        /// <summary>
        /// Lazy iterator that yields nothing when no binding service was supplied; an event is
        /// reported only if it has an event property whose value is a non-empty handler name.
        /// </summary>
        IEnumerable<EventHandlerInfo> IDesignEventProvider.GetEventHandlers(object obj) {
            if(svc == null)
                yield break;

            foreach(EventDescriptor ev in TypeDescriptor.GetEvents(obj)) {
                PropertyDescriptor propDesc = svc.GetEventProperty(ev);
                if(propDesc == null)
                    continue;
                // The event property's value is the name of the handler method, not a delegate.
                string handlerName = (string)propDesc.GetValue(obj);
                if(string.IsNullOrEmpty(handlerName))
                    continue;
                yield return new EventHandlerInfo() { EventName = ev.Name, MethodName = handlerName };
            }
        }
        IEnumerable<HandlerBinding> handlerBindings;
        void IDesignEventProvider.SetEventHadlers(IEnumerable<HandlerBinding> handlerBindings) {
            this.handlerBindings = handlerBindings;
        }
        /// <summary>
        /// Does nothing until bindings are stored; handlers whose event is missing on the object or
        /// has no event property are skipped.
        /// </summary>
        public void ApplyEventBindings() {
            if(handlerBindings == null || svc == null)
                return;
            foreach(HandlerBinding handlerBinding in handlerBindings) {
                EventDescriptorCollection events = TypeDescriptor.GetEvents(handlerBinding.Object);
                foreach(EventHandlerInfo handler in handlerBinding.Handlers) {
                    EventDescriptor ev = events[handler.EventName];
                    if(ev == null)
                        continue;
                    PropertyDescriptor propDesc = svc.GetEventProperty(ev);
                    if(propDesc == null)
                        continue;
                    // A failure setting one handler is swallowed so that the remaining handlers
                    // are still applied.
                    try {
                        propDesc.SetValue(handlerBinding.Object, handler.MethodName);
                    } catch {
                    }
                }
            }
            // Clearing the stored bindings means each stored set is applied at most once.
            handlerBindings = null;
        }
    }
}
