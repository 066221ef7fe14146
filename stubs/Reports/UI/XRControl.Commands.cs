/*
 * Stand-in for the reporting engine's control settings the commands read and change: its
 * expression bindings, whether the control grows or shrinks to its content, and its lock in the
 * end-user designer (a control is locked when it or one of its parents is). A disposed control
 * leaves its parent. Snap lines align it. Its designer is the project's control designer.
 */
using System.ComponentModel.Design;
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRControlDesigner, Designer", typeof(IDesigner))]
	public partial class XRControl {
		ExpressionBindingCollection expressionBindings;
		[Browsable(false)]
		public ExpressionBindingCollection ExpressionBindings { get { return expressionBindings ?? (expressionBindings = new ExpressionBindingCollection()); } }
		[Browsable(false)]
		public virtual bool SupportSnapLines { get { return true; } }
		public bool LockedInUserDesigner { get; set; }
		public bool CanGrow { get; set; } = true;
		public bool CanShrink { get; set; }
		public bool ActualLockedInUserDesigner { get { return LockedInUserDesigner || Parent != null && Parent.ActualLockedInUserDesigner; } }
	}
}
