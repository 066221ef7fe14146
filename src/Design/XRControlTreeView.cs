/*
 * A tree list used as the drop-down body for control pickers. It shows report object icons, allows
 * incremental search, has no expand animation and uses the host's look and feel when that service
 * is present. A controller is attached from outside through ActiveController, because the tree
 * cannot create one itself. On dispose it detaches from the default tooltip controller and drops
 * its reference to the state image list.
 */
using System;
using DevExpress.XtraTreeList.Native;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraReports.Design.Tools;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
namespace DevExpress.XtraReports.Design {
	public class XRControlTreeView : XtraTreeView, ISupportController {
		public XRControlTreeView(IServiceProvider provider) {
			StateImageList = ReportObjectImageStorage.ImageCollection;
			// Enforces a minimum size of 10 by 10 pixels.
			Size = new Size(Math.Max(Width, 10), Math.Max(Height, 10));
			OptionsSelection.EnableAppearanceFocusedCell = false;
			OptionsBehavior.AllowIncrementalSearch = true;
			ILookAndFeelService sv = provider.GetService(typeof(ILookAndFeelService)) as ILookAndFeelService;
			if(sv != null)
				this.LookAndFeel.ParentLookAndFeel = sv.LookAndFeel;
			OptionsBehavior.AllowExpandAnimation = DevExpress.Utils.DefaultBoolean.False;
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				ToolTipController.DefaultController.RemoveClientControl(this);
				lock(this) {
					if(StateImageList != null) {
						StateImageList = null;
					}
				}
			}
			base.Dispose(disposing);
		}
		#region ISupportController Members
		TreeListController ISupportController.ActiveController { get; set; }
		TreeListController ISupportController.CreateController(IServiceProvider serviceProvider) {
			// Callers must assign ActiveController instead; this method always throws.
			throw new NotSupportedException();
		}
		#endregion
	}
}
