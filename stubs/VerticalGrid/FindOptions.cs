/*
 * Stand-in for the vertical grid library's find panel options.
 */
using System;

namespace DevExpress.XtraVerticalGrid {
	public partial class FindOptions {
		FindPanelVisibility visibility;
		public FindPanelVisibility Visibility {
			get { return visibility; }
			set {
				if(visibility == value)
					return;
				visibility = value;
				Changed?.Invoke(this, EventArgs.Empty);
			}
		}
		internal event EventHandler Changed;
	}
}
