/*
 * Shows script compilation errors in a list control and passes the attached design panel to a
 * helper made for the error list kind. The selected error is read from the base control each time
 * it is asked for. Disposal disposes the helper once, then clears it so a second Dispose call
 * skips it.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing.Design;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraReports.Design.ErrorList;

namespace DevExpress.XtraReports.UserDesigner {
	public class XRDesignErrorList : ErrorListUserControl, IDesignControl {
		XRDesignTreeListItemHelper treeListItemHelper;
		#region Properties
		[
		DefaultValue(null),
		Description("Gets or sets the XRDesignPanel object associated with the XRDesignGroupAndSort.")
		]
		public XRDesignPanel XRDesignPanel {
			get { return treeListItemHelper.XRDesignPanel; }
			set { treeListItemHelper.XRDesignPanel = value; }
		}
		public CompilerError SelectedError {
			get { return GetSelectedError(); }
		}
		#endregion Properties
		public XRDesignErrorList() {
			treeListItemHelper = new XRDesignTreeListItemHelper(ReportToolItemKindHelper.ErrorList, this);
		}
		protected override void Dispose(bool disposing) {
			if(treeListItemHelper != null) {
				// The helper is disposed with the same flag and released before the base control
				// disposes itself.
				treeListItemHelper.DoDispose(disposing);
				treeListItemHelper = null;
			}
			base.Dispose(disposing);
		}
	}
}
