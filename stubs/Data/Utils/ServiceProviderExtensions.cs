/*
 * Stand-in for the data layer's typed service lookup on any service provider.
 */
using System;

namespace DevExpress.Data.Utils {
	public static partial class ServiceProviderExtensions {
		public static T GetService<T>(this IServiceProvider provider) where T : class {
			return provider != null ? provider.GetService(typeof(T)) as T : null;
		}
	}
}
