/*
 * Narrows the command to the selected XRControl objects and sends each modification to
 * ModifyControl. When reportDesigner.IsEUD is true, it also leaves out controls whose
 * ActualLockedInUserDesigner is set.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using DevExpress.XtraReports.Design;
namespace DevExpress.XtraReports.Design.Commands
{
	public abstract class ControlCommandExecutor : ComponentCommandExecutor
	{
		/// <summary>
		/// Null when the primary selection is not an XRControl.
		/// </summary>
		protected XRControl PrimaryControl { get { return selectionServ.PrimarySelection as XRControl; } }

		public ControlCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override ArrayList GetComponentsForExecCommand()
		{
			ArrayList components = new ArrayList();
			ICollection list = GetSelectedComponents();
			foreach (IComponent component in list)
			{
				XRControl ctrl = component as XRControl;
				if (ctrl != null)
				{
					if (!reportDesigner.IsEUD || !ctrl.ActualLockedInUserDesigner)
						components.Add(component);
				}
			}
			return components;
		}
		protected override void ModifyComponent(IComponent component)
		{
			// The cast holds because the list built above contains only XRControl items.
			ModifyControl((XRControl)component);
		}
		protected virtual void ModifyControl(XRControl xrControl) { }
	}
}
