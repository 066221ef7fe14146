/*
 * Chooses the control that should receive a newly created control of a given type. While a drag
 * rectangle is in progress, the drop point decides; otherwise, or when no control lies under that
 * point, the primary selection decides. The chosen candidate is then walked up its Parent chain
 * until some level accepts the type, falling back to a band of the report.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class ParentSearchHelper {
		public static XRControl FindParent(XtraReport rootReport, Type controlType, IServiceProvider provider) {
			if(!CapturePaintService.GetDragBounds(provider).IsEmpty)
				return GetParentByMousePosition(rootReport, controlType, provider);
			else
				return GetParentByPrimarySelection(rootReport, controlType, provider);
		}
		static XRControl GetParentByMousePosition(XtraReport rootReport, Type controlType, IServiceProvider provider) {
			CapturePaintService paintService = (CapturePaintService)provider.GetService(typeof(CapturePaintService));
			IBandViewInfoService bandService = (IBandViewInfoService)provider.GetService(typeof(IBandViewInfoService));
			XRControl control = bandService.GetControlByScreenPoint(paintService.StartPos);
			if(control != null)
				return ValidateControlParent(rootReport, controlType, control, provider);
			else
				return GetParentByPrimarySelection(rootReport, controlType, provider);
		}
		public static XRControl GetParentByPrimarySelection(XtraReport rootReport, Type controlType, IServiceProvider provider) {
			ISelectionService selectionService = provider.GetService(typeof(ISelectionService)) as ISelectionService;
			return ValidateControlParent(rootReport, controlType, selectionService.PrimarySelection as XRControl, provider);
		}
		static XRControl ValidateControlParent(XtraReport rootReport, Type controlType, XRControl controlParent, IServiceProvider provider) {
			// Computed before the loop, which ends with controlParent null: no candidate gives
			// rootReport, a report candidate gives itself, and any other control gives its Report.
			XtraReportBase report =  controlParent == null ? rootReport : controlParent is XtraReportBase ? (XtraReportBase)controlParent : controlParent.Report;
			for(; controlParent != null; controlParent = controlParent.Parent) {
				IDesignerHost host = (IDesignerHost)provider.GetService(typeof(IDesignerHost));
				XRControlDesignerBase designer = host.GetDesigner(controlParent) as XRControlDesignerBase;
				// A registered XRControlDesignerBase decides when present; otherwise the control
				// itself is asked.
				bool canAddControl = designer == null ?
					controlParent.CanAddControl(controlType, null) : designer.CanAddControl(controlType);
				if(canAddControl)
					return controlParent;
			}
			// No level accepted: use the Detail band, or the first band when there is none.
			Band band = report.Bands[BandKind.Detail];
			if(band == null)
				return report.Bands[0];
			else
				return band;
		}
	}
}
