/*
 * Narrows the bookmark-parent tree to controls that are navigation targets or that contain one at
 * any depth. The edited control itself is never offered.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using System.Collections;
using System.Linq;

namespace DevExpress.XtraReports.Design{
	class ParentBookmarkController : XRControlTreeViewController {
		public ParentBookmarkController(IServiceProvider servProvider) : base(servProvider) { }

		protected override void FilterComponents(List<XRControl> items) {
			base.FilterComponents(items);
			// Walks backward so RemoveAt does not shift entries still to be visited. Children
			// appended by AddRange land past the starting index and are not filtered in this pass.
			for(int j = items.Count - 1; j >= 0; j--) {
				XRControl control = items[j].RealControl;
				// When the edited control's subtree holds a navigation target, its direct children
				// take its place. When it holds none, the control is simply dropped.
				if(control == context.Instance && !ControlsContainNavigateTarget(control.Controls))
					items.RemoveAt(j);
				else if(control == context.Instance && ControlsContainNavigateTarget(control.Controls)) {
					items.AddRange(control.Controls.Cast<XRControl>().ToArray());
					items.RemoveAt(j);
				}
				else if(!control.HasChildren && !control.IsNavigateTarget)
					items.RemoveAt(j);
				else if(control.HasChildren && !control.IsNavigateTarget && !ControlsContainNavigateTarget(control.Controls))
					items.RemoveAt(j);
			}
		}
		/// <summary>
		/// Recurses through the whole subtree and returns true on the first target found; an empty
		/// list gives false.
		/// </summary>
		static bool ControlsContainNavigateTarget(IList controls) {
			foreach(XRControl control in controls) {
				if(control.IsNavigateTarget || ControlsContainNavigateTarget(control.Controls))
					return true;
			}
			return false;
		}
	}
}
