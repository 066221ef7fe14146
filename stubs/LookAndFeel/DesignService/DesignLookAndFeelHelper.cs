/*
 * Stand-in for the UI-control suite's helper that finds the look and feel a designer uses: the
 * one its look-and-feel service holds, or the default one.
 */
using System;

namespace DevExpress.LookAndFeel.DesignService {
	public static partial class DesignLookAndFeelHelper {
		public static UserLookAndFeel GetLookAndFeel(IServiceProvider provider) {
			ILookAndFeelService service = provider?.GetService(typeof(ILookAndFeelService)) as ILookAndFeelService;
			return service?.LookAndFeel ?? UserLookAndFeel.Default;
		}
	}
}
