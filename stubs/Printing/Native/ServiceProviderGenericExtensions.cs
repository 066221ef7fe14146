/*
 * Stand-in for the printing library's typed service lookup that also requires the service's
 * implementation type.
 */
using System;

namespace DevExpress.XtraPrinting.Native {
	public static partial class ServiceProviderGenericExtensions {
		public static TImplementation GetService<TService, TImplementation>(this IServiceProvider provider) where TImplementation : class {
			return provider?.GetService(typeof(TService)) as TImplementation;
		}
	}
}
