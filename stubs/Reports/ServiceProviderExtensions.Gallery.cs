/*
 * Stand-in for the reporting engine's service lookup that asks for one service type and hands the
 * result back as another it implements.
 */
using System;

namespace DevExpress.XtraReports {
	public static partial class ServiceProviderExtensions {
		public static TResult GetService<TService, TResult>(this IServiceProvider provider) where TResult : class {
			return provider != null ? provider.GetService(typeof(TService)) as TResult : null;
		}
	}
}
