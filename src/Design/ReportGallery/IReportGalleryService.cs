/*
 * Gallery service that selects items by id, saves and loads state, and lists gallery items. Rename
 * and change take a callback that receives a Gallery; the controller adds a ServiceResolve event.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.ReportGallery;

namespace DevExpress.XtraReports.Design.ReportGallery {
	public interface IReportGalleryController : IReportGalleryService {
		event ServiceResolveEventHandler ServiceResolve;
	}
	public interface IReportGalleryService {
		GalleryItem GetSelectedItem();
		void SetSelectedItem(string id);
		void SaveState();
		void LoadState();
		IList<GalleryItem> GetGalleryItems();
		void RenameGalleryItem(System.Action<Gallery> afterRename);
		void ChangeGallery(System.Action<Gallery> action);
	}
}
