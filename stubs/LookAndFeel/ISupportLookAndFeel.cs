/*
 * Stand-in for the UI-control suite's interface of controls that carry look-and-feel settings.
 */
using System;

namespace DevExpress.LookAndFeel {
	public interface ISupportLookAndFeel {
		bool IgnoreChildren { get; }
		UserLookAndFeel LookAndFeel { get; }
	}
}
