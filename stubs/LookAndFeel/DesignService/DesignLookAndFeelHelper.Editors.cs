/*
 * Stand-in for the UI suite's design-time look-and-feel helper: a form that supports a look and
 * feel takes the designer's one as its parent.
 */
using System;

namespace DevExpress.LookAndFeel.DesignService {
	public static partial class DesignLookAndFeelHelper {
		public static void SetParentLookAndFeel(object control, IServiceProvider provider) {
			ISupportLookAndFeel owner = control as ISupportLookAndFeel;
			ILookAndFeelService service = provider != null ? provider.GetService(typeof(ILookAndFeelService)) as ILookAndFeelService : null;
			if(owner != null && owner.LookAndFeel != null && service != null)
				owner.LookAndFeel.ParentLookAndFeel = service.LookAndFeel;
		}
	}
}
