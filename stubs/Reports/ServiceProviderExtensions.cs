/*
 * Stand-in for the reporting engine's typed service lookup, seen from every reporting namespace
 * whether or not a file imports the data layer's one.
 */
using System;

namespace DevExpress.XtraReports {
	public static partial class ServiceProviderExtensions {
		public static T GetService<T>(this IServiceProvider provider) where T : class {
			return DevExpress.Data.Utils.ServiceProviderExtensions.GetService<T>(provider);
		}
	}
}
