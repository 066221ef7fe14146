/*
 * The design panel is the service provider of the tools attached to it: they read the designer's
 * services through it.
 */
using System;

namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignPanel : IServiceProvider {
	}
}
