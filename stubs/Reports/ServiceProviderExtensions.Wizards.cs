/*
 * Stand-in for the reporting engine's typed service lookup: the service registered under one type,
 * taken only when it is of another.
 */
using System;

namespace DevExpress.XtraReports {
	public static partial class ServiceProviderExtensions {
		public static TResult GetService<TService, TResult>(this IServiceProvider provider) where TResult : class {
			return provider != null ? provider.GetService(typeof(TService)) as TResult : null;
		}
	}
}
