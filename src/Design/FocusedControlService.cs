/*
 * Dispatches focus changes to registered handlers and runs a handler only when the matching key
 * changes. HandleFocusedControl takes the first entry whose predicate holds. Token remembers that
 * entry's key, so repeated calls for the same control do nothing. When no predicate holds, the
 * default handler runs once and token is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;


namespace DevExpress.XtraReports.Design {
    class FocusedControlService : IFocusedControlService {
        class ControlHandlerItem {
            public Func<bool> Predicate { get; set; }
            public Action<IServiceProvider> Handler { get; set; }
        }

        Action<IServiceProvider> defaultHandler;
        readonly Dictionary<object, ControlHandlerItem> controlHandlers = new Dictionary<object, ControlHandlerItem>();
        object token;

        public void RegisterDefaultHandler(Action<IServiceProvider> handler) {
            defaultHandler = handler;
        }
        public void RegisterHandler(Func<bool> predicate, Action<IServiceProvider> handler, object key) {
            // Registering an existing key replaces its predicate and handler.
            controlHandlers[key] = new ControlHandlerItem { Predicate = predicate, Handler = handler };
        }

        public void HandleFocusedControl(IServiceProvider servProvider) {
            foreach (KeyValuePair<object, ControlHandlerItem> item in controlHandlers) {
                if (item.Value.Predicate()) {
                    if (token != item.Key) {
                        item.Value.Handler(servProvider);
                        token = item.Key;
                    }
                    return;
                }
            }
            // Token starts null, so the default handler runs only after some keyed handler has
            // run.
            if (token != null) {
                defaultHandler?.Invoke(servProvider);
                token = null;
            }
        }
    }    
}
