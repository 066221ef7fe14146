/*
 * Stand-in for the reporting engine's application of a band template from the gallery: the band
 * is inserted into the report of the selection when the report can take another band of its
 * kind, otherwise it replaces the layout of the band of its kind, once that band is unlocked and
 * the user agrees.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.ReportGallery {
	public abstract partial class BandTemplateProcessorBase {
		readonly XtraReport report;
		protected BandTemplateProcessorBase(XtraReport report) {
			this.report = report;
		}
		protected abstract void AddBand(XtraReportBase container, Band newBand, IEnumerable<IDataComponent> newDataSources);
		protected abstract void ReplaceBandLayout(Band targetBand, Band newBand, IEnumerable<IDataComponent> newDataSources);
		protected abstract object GetPrimarySelection();
		protected virtual void BeforeReplaceLayout(Band targetBand) {
		}
		protected virtual bool ShowMessageBox(string messageBoxMessage, string messageBoxHeader) {
			return true;
		}
		protected virtual bool TargetBandIsLocked(Band targetBand) {
			return false;
		}
		XtraReportBase GetContainer() {
			for(XRControl control = GetPrimarySelection() as XRControl; control != null; control = control.Parent) {
				XtraReportBase container = control as XtraReportBase;
				if(container != null)
					return container;
			}
			return report;
		}
		protected virtual TargetInfo GetBandTargetInfo(Band newBand) {
			XtraReportBase container = GetContainer();
			if(container.Bands.CanAdd(newBand.BandKind))
				return new TargetInfo(TargetAction.InsertBand, container);
			Band targetBand = container.Bands[newBand.BandKind];
			return targetBand != null ? new TargetInfo(TargetAction.ReplaceBand, targetBand) : null;
		}
		public bool CanApplyBandTemplate(GalleryItem item) {
			Band band = (ReportGalleryExtension.Instance.CreateComponent(item) as IEnumerable).OfType<Band>().FirstOrDefault();
			if(band == null)
				return false;
			TargetInfo info = GetBandTargetInfo(band);
			return info != null && (info.Action == TargetAction.InsertBand || !TargetBandIsLocked((Band)info.Target));
		}
		public void ApplyTemplate(Band template) {
			TargetInfo info = GetBandTargetInfo(template);
			if(info == null)
				return;
			IDataComponent[] newDataSources = new IDataComponent[0];
			if(info.Action == TargetAction.InsertBand) {
				AddBand((XtraReportBase)info.Target, template, newDataSources);
				return;
			}
			Band targetBand = (Band)info.Target;
			if(TargetBandIsLocked(targetBand))
				return;
			BeforeReplaceLayout(targetBand);
			if(!ShowMessageBox(string.Format("Replace the layout of {0} with the band from the gallery?", targetBand.Name), "Report Gallery"))
				return;
			ReplaceBandLayout(targetBand, template, newDataSources);
		}
	}
}
