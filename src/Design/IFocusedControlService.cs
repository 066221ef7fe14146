/*
 * A contract for focused-control handling. Handlers register either with a predicate and key or as
 * the default, and they receive a service provider.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public interface IFocusedControlService {
        void RegisterDefaultHandler(Action<IServiceProvider> handler);
        void RegisterHandler(Func<bool> predicate, Action<IServiceProvider> handler, object key);
        void HandleFocusedControl(IServiceProvider servProvider);
    }
}
