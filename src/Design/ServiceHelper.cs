/*
 * Returns the provider's service when it is an instance of the requested type, and otherwise the
 * caller's fallback, including when there is no provider.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public static class ServiceHelper {
        public static object GetServiceInstance(IServiceProvider serviceProvider, Type serviceType, object nullService) {
            if (serviceProvider == null)
                return nullService;
            object res = serviceProvider.GetService(serviceType);
            if (res == null || !serviceType.IsInstanceOfType(res))
                return nullService;
            return res;
        }
    }
}
