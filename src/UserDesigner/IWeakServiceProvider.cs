/*
 * Service provider whose underlying provider can be swapped through a property.
 */
using System;

namespace DevExpress.XtraReports.UserDesigner {
	internal interface IWeakServiceProvider: IServiceProvider {
		IServiceProvider ServiceProvider { get; set; }
	}
}
