/*
 * Lets the user pick a control's bookmark parent from a drop-down tree of report controls. A
 * ParentBookmarkController binds to an XRControlTreeView and starts from the control's current
 * BookmarkParent. A handler on EditValueChanging cancels any selection that is not a navigation
 * target. The controller's edit value after the drop-down closes becomes the result.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design{
	class ParentBookmarkEditor : UITypeEditor {
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if(context == null || context.Instance == null)
				return base.GetEditStyle(context);
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}
		public override bool IsDropDownResizable { get { return true; } }
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(provider == null || context == null) return value;
			IWindowsFormsEditorService serv = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			XRControl control = context.Instance as XRControl;
			if(serv != null && control != null )
				using(ParentBookmarkController treeViewController = new ParentBookmarkController(provider)) {
					// A null edit value passes, so clearing the parent is allowed; only a control
					// that is not a navigation target is rejected.
					CancelEventHandler editValueChecker = (s, e) => {
						if(treeViewController.EditValue != null && !treeViewController.EditValue.IsNavigateTarget)
							e.Cancel = true;
					};
					treeViewController.EditValueChanging += editValueChecker;
					using(XRControlTreeView treeView = new XRControlTreeView(provider)) {
						try {
							treeViewController.CaptureTreeList(treeView);
							treeViewController.Start(context, serv, control.BookmarkParent);
							serv.DropDownControl(treeView);
							return treeViewController.EditValue;
						} finally {
							// The handler is detached before the controller is disposed, even if
							// showing the drop-down throws.
							treeViewController.EditValueChanging -= editValueChecker;
						}
					}
				}
			// Returned unchanged when there is no editor service or the instance is not an
			// XRControl.
			return value;
		}
	}
}
