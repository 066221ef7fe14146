/*
 * Designer of a report control: moves the control to a new parent and bounds given in screen
 * pixels, lets its behaviour place a new control, and tells whether a control can be rotated.
 */
using System.ComponentModel.Design;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.Design.Behaviours;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[MouseTarget(typeof(MouseTargets.ControlMouseTarget))]
	public partial class XRControlDesigner : XRControlDesignerBase {
		/// <summary>
		/// Whether a control can be rotated depends only on its type descriptor exposing a property
		/// named "Angle". The host argument is not read, so the same control gives the same answer
		/// on any host.
		/// </summary>
		public static bool IsControlRotatable(XRControl control, IDesignerHost host) {
			return TypeDescriptor.GetProperties(control)["Angle"] != null;
		}
		protected IComponentChangeService ChangeService { get { return GetService(typeof(IComponentChangeService)) as IComponentChangeService; } }
		protected IBandViewInfoService BandViewSvc { get { return GetService(typeof(IBandViewInfoService)) as IBandViewInfoService; } }
		/// <summary>
		/// The behaviour is fetched from the behaviour service on every read. It is null when no
		/// such service is present, which is why its callers use null-conditional calls.
		/// </summary>
		protected IDesignerBehaviour Behaviour {
			get {
				IDesignerBehaviourService service = GetService(typeof(IDesignerBehaviourService)) as IDesignerBehaviourService;
				return service?.GetBehaviour(this);
			}
		}
		/// <summary>
		/// The base initialization runs first and the core step second. That way the behaviour's
		/// default bounds are applied after the base has handled defaultValues, and subclasses
		/// extend the core step rather than this override.
		/// </summary>
		public override void InitializeNewComponent(IDictionary defaultValues) {
			base.InitializeNewComponent(defaultValues);
			InitializeNewComponentCore();
		}
		public virtual void InitializeNewComponentCore() {
			Behaviour?.SetDefaultComponentBounds();
		}
		/// <summary>
		/// The changing notice has to come before BoundsF is assigned, and the changed notice
		/// carries the old and new rectangles, so the designer sees the whole edit as one recorded
		/// change.
		/// </summary>
		public virtual void SetBounds(RectangleF rect) {
			RaiseComponentChanging(ChangeService, XRControl, nameof(XRControl.BoundsF));
			RectangleF oldBounds = XRControl.BoundsF;
			XRControl.BoundsF = rect;
			RaiseComponentChanged(ChangeService, XRControl, TypeDescriptor.GetProperties(XRControl)[nameof(XRControl.BoundsF)], oldBounds, rect);
		}
		/// <summary>
		/// The screen rectangle is converted into the target parent's coordinates before any
		/// reparenting, so the bounds are relative to the new parent. The band view service must be
		/// available, since it is called without a null test.
		/// </summary>
		public void MoveControl(XRControl parent, RectangleF screenRect) {
			RectangleF bounds = BandViewSvc.ScreenToControl(screenRect, parent);
			XRControl oldParent = XRControl.Parent;
			// When the parent is unchanged, only the bounds are set. Otherwise the old parent's
			// Controls and then the new parent's Controls each get a changing and changed pair
			// around the removal and the addition.
			if(oldParent != parent) {
				if(oldParent != null) {
					RaiseComponentChanging(ChangeService, oldParent, nameof(XRControl.Controls));
					oldParent.Controls.Remove(XRControl);
					RaiseComponentChanged(ChangeService, oldParent, TypeDescriptor.GetProperties(oldParent)[nameof(XRControl.Controls)], null, null);
				}
				RaiseComponentChanging(ChangeService, parent, nameof(XRControl.Controls));
				parent.Controls.Add(XRControl);
				RaiseComponentChanged(ChangeService, parent, TypeDescriptor.GetProperties(parent)[nameof(XRControl.Controls)], null, null);
			}
			SetBounds(bounds);
		}
	}
}
