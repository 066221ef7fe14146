/*
 * Stand-in for the data layer's typed service registration on a service container.
 */
using System.ComponentModel.Design;

namespace DevExpress.Data.Utils {
	public static partial class ServiceContainerExtensions {
		public static void AddService<T>(this IServiceContainer container, T service) where T : class {
			container.AddService(typeof(T), service);
		}
	}
}
