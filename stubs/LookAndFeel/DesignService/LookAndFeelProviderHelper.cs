/*
 * Stand-in for the UI suite's look-and-feel provider helper: a form that supports a look and feel
 * takes the designer's one as its parent.
 */
using System;

namespace DevExpress.LookAndFeel.DesignService {
	public static partial class LookAndFeelProviderHelper {
		public static void SetParentLookAndFeel(object control, IServiceProvider provider) {
			DesignLookAndFeelHelper.SetParentLookAndFeel(control, provider);
		}
	}
}
