/*
 * Finds the mouse target of a report control: the class named by the MouseTarget attribute of the
 * control's designer, made once per control; and makes the selection mark of a selected control,
 * for a band its smart-tag button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
	public class MouseTargetService : IMouseTargetService {
		readonly IDesignerHost host;
		/// <summary>
		/// One mouse target per control, created on first request and reused until its control is
		/// disposed.
		/// </summary>
		readonly Dictionary<IComponent, IMouseTarget> targets = new Dictionary<IComponent, IMouseTarget>();
		public MouseTargetService(IDesignerHost host) {
			this.host = host;
		}
		public IMouseTarget GetMouseTarget(XRControl control) {
			// A null control gives null. Otherwise the control's designer is looked up through the
			// host.
			return control != null ? GetMouseTarget(host.GetDesigner(control)) : null;
		}
		public IMouseTarget GetMouseTarget(IDesigner designer) {
			XRControl control = designer?.Component as XRControl;
			if(control == null)
				return null;
			IMouseTarget target;
			// A cached target whose control was disposed falls through and is replaced by a new
			// one.
			if(targets.TryGetValue(control, out target) && !target.IsDisposed)
				return target;
			// The attribute is searched on the designer's type and its base types, so a derived
			// designer gets the target class of its base.
			MouseTargetAttribute attribute = (MouseTargetAttribute)Attribute.GetCustomAttribute(designer.GetType(), typeof(MouseTargetAttribute), true);
			// A designer without the attribute has no mouse target. Nothing is cached then, so the
			// lookup repeats on each call.
			if(attribute == null)
				return null;
			// The target class needs a constructor, public or not, that takes the control and the
			// host, which serves as the service provider. Creation failures are not caught here.
			target = (IMouseTarget)Activator.CreateInstance(attribute.MouseTargetType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { control, host }, null);
			targets[control] = target;
			return target;
		}
		public SelectionItemBase CreateSelectionItem(XRControl control) {
			XRControlDesigner designer = host.GetDesigner(control) as XRControlDesigner;
			// The report itself gets no selection mark, and neither does a control without a
			// report control designer.
			if(designer == null || control is XtraReport)
				return null;
			if(control is Band)
				return new BandSmartTagSelectionItem((Band)control, designer, control.RootReport != null && control.RootReport.RightToLeftLayoutActual);
			ISelectionService selectionService = host.GetService(typeof(ISelectionService)) as ISelectionService;
			// Only the primary selection gets its mark with the primary flag set. Cross-band
			// controls get their own kind of mark.
			bool primary = selectionService != null && selectionService.PrimarySelection == control;
			if(control is XRCrossBandControl)
				return new CrossBandSelectionItem(control, designer, primary);
			return new ControlSelectionItem(control, designer, primary);
		}
	}
}
