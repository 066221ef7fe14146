/*
 * Designer of a report control: the selection service, its band, a service by its type, the parent a new control of this kind goes to, the status-bar text,
 * whether the control may be cut, the change notifications of its own component handed to
 * OnComponentChanged, whether a modifier key is held while resizing, the repaint of the control
 * when its bounds changed since the last idle tick, and the attributes of a property merged with
 * extra ones (an extra attribute replaces one of the same type).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesigner {
		RectangleF lastTickBounds;
		protected ISelectionService selectionService;
		protected Band Band { get { return XRControl?.Band; } }
		protected T GetService<T>() where T : class {
			return GetService(typeof(T)) as T;
		}
		protected XtraReport RootReport { get { return fDesignerHost?.RootComponent as XtraReport; } }
		protected virtual XRControl FindParent() {
			return ParentSearchHelper.FindParent(RootReport, XRControl.GetType(), fDesignerHost);
		}
		protected virtual void CorrectControlSize() {
		}
		public virtual bool CanCutControl { get { return true; } }
		public virtual string GetStatus() {
			return XRControl.Name;
		}
		protected bool IsModifierKeysPressed { get { return (Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0; } }
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			selectionService = (ISelectionService)GetService(typeof(ISelectionService));
			if(changeService != null)
				changeService.ComponentChanged += OnChangeServiceComponentChanged;
		}
		protected override void Dispose(bool disposing) {
			if(disposing && changeService != null)
				changeService.ComponentChanged -= OnChangeServiceComponentChanged;
			base.Dispose(disposing);
		}
		void OnChangeServiceComponentChanged(object sender, ComponentChangedEventArgs e) {
			if(e.Component == Component)
				OnComponentChanged(e);
		}
		public virtual void OnComponentChanged(ComponentChangedEventArgs e) {
		}
		protected void HandleGrabTick(object sender, EventArgs e) {
			if(XRControl == null || XRControl.BoundsF == lastTickBounds)
				return;
			lastTickBounds = XRControl.BoundsF;
			BandViewSvc?.InvalidateControlView(XRControl);
		}
		protected Attribute[] GetAttributes(PropertyDescriptor property, params Attribute[] attributes) {
			List<Attribute> result = property != null ? property.Attributes.Cast<Attribute>().ToList() : new List<Attribute>();
			foreach(Attribute attribute in attributes) {
				result.RemoveAll(x => x.TypeId.Equals(attribute.TypeId));
				result.Add(attribute);
			}
			return result.ToArray();
		}
	}
}
