/*
 * Hosts a report gallery inside a dock panel and exposes it to the designer as its
 * IReportGalleryService. Assigning a design panel outside design mode registers this panel as the
 * gallery service, unless one is already registered. It also creates the gallery controller once
 * and enables the gallery control only while a panel is attached. Every service member forwards to
 * that controller, and on disposal the controller's state is saved.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting.Native;
using System.Collections.Generic;

namespace DevExpress.XtraReports.UserDesigner {
	public class ReportGalleryDockPanel : TypedDesignDockPanel, IReportGalleryService {
		IReportGalleryController galleryController;
		XRDesignReportGallery DesignReportGallery { get { return DesignControl as XRDesignReportGallery; } }
		protected internal override DesignDockPanelType PanelType { get { return DesignDockPanelType.ReportGallery; } }
		protected override string LocalizedText { get { return Localization.ReportStringId.UD_ReportGallery.GetString(); } }
		public override XRDesignPanel XRDesignPanel { 
			get { return base.XRDesignPanel; } 
			set {
				// At design time the panel is only stored, so no service is registered and no
				// controller is created.
				if(DesignMode) {
					base.XRDesignPanel = value;
					return;
				}
				base.XRDesignPanel = value;
				if(XRDesignPanel != null) {
					// The first gallery panel to register stays registered, and later panels never
					// replace it.
					EnsureReportGalleryService(value);
					// The controller is created once, and later panel assignments keep the same
					// one.
					ForceGalleryController();
				}
				Control desingControl = DesignControl as Control;
				// Assigning null disables the gallery control, and a control that is already
				// disposed is left alone.
				if(desingControl != null && !desingControl.IsDisposed)
					desingControl.Enabled = value != null;
			}
		}
		public ReportGalleryDockPanel(DockManager dockManager, DockingStyle dock)
			: base(dockManager, dock) {
		}
		public ReportGalleryDockPanel()
			: base() {
		}
		void EnsureReportGalleryService(IServiceProvider servProvider) {
			IServiceContainer serviceContainer = servProvider.GetService(typeof(IServiceContainer)) as IServiceContainer;
			if(serviceContainer != null) {
				IReportGalleryService service = serviceContainer.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
				if(service == null)
					serviceContainer.AddService(typeof(IReportGalleryService), this);
			}
		}
		protected override void Dispose(bool disposing) {
			// State is saved before the base Dispose runs, so nothing is saved if the controller
			// was never created.
			if(galleryController != null) {
				galleryController.SaveState();
			}
			base.Dispose(disposing);
		}
		protected override IDesignControl CreateDesignControl() {
			return new XRDesignReportGallery();
		}
		void ForceGalleryController() {
			// The controller needs the gallery control and is built only if none exists yet.
			if(galleryController == null && DesignControl != null) {
				ImageContainerBase imageContainer = ImageContainerBase.CreateInstance(ActualSettingProvider.GetAllowDefaultSvgImages());
				galleryController = new GalleryTreeListController(DesignReportGallery, imageContainer);
				galleryController.ServiceResolve += GalleryController_ServiceResolve;
			}
		}
		protected override void UpdateLightView(bool lightViewEnabled) {
			if(DesignReportGallery != null)
				DesignReportGallery.UpdateLightView(lightViewEnabled);
		}
		/// <summary>
		/// The controller resolves services through whichever design panel is current, and gets
		/// null while none is attached.
		/// </summary>
		object GalleryController_ServiceResolve(object sender, Design.ServiceResolveEventArgs args) {
			return XRDesignPanel == null ? null : XRDesignPanel.GetService(args.ServiceType);
		}
		/// <summary>
		/// Until the controller exists, these members do nothing or return null.
		/// </summary>
		void IReportGalleryService.ChangeGallery(Action<DevExpress.XtraReports.ReportGallery.Gallery> action) {
			galleryController?.ChangeGallery(action);
		}
		IList<DevExpress.XtraReports.ReportGallery.GalleryItem> IReportGalleryService.GetGalleryItems() {
			return galleryController?.GetGalleryItems();
		}
		void IReportGalleryService.RenameGalleryItem(Action<DevExpress.XtraReports.ReportGallery.Gallery> afterRename) {
			galleryController?.RenameGalleryItem(afterRename);
		}
		DevExpress.XtraReports.ReportGallery.GalleryItem IReportGalleryService.GetSelectedItem() {
			return galleryController?.GetSelectedItem();
		}
		void IReportGalleryService.SetSelectedItem(string id) {
			galleryController?.SetSelectedItem(id);
		}
		void IReportGalleryService.SaveState() => galleryController?.SaveState();
		void IReportGalleryService.LoadState() => galleryController?.LoadState();
	}
}
