/*
 * Applies a dragged gallery item of kind "Report" as the layout of the whole report. Drag-enter
 * stores the item and highlights the area that spans all bands. Drop invokes the
 * ApplyLayoutToReport command with the stored item, and both drop and leave clear it.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.ReportGallery {
	public class GalleryReportDragHandler : DragHandlerBase {
		/// <summary>
		/// Set during drag-enter and cleared on drop or leave; while it is null, drop does nothing.
		/// </summary>
		GalleryItem item;
		public GalleryReportDragHandler(IDesignerHost host)
			: base(host) {
		}
		public override void HandleDragEnter(object sender, DragEventArgs e) {
			base.HandleDragEnter(sender, e);
			MenuCommand command = ((IMenuCommandService)MenuCommandService).FindCommand(GalleryCommands.ApplyLayoutToReport);
			// When the command is missing, unsupported or disabled, no item is stored and the drag
			// effect is left unchanged.
			if(command == null || !command.Supported || !command.Enabled) {
				return;
			}
			if(!e.Data.TryGetGalleryItem(out item)) {
				return;
			}
			if(item.ItemKind != "Report") {
				// Gallery items of any other kind are rejected with an exception.
				throw new ArgumentException("e");
			}
			if(LockService.GetInstance(Host).CanChangeComponent((XRControl)Host.RootComponent)) {
				BandViewInfo[] viewInfos = BandViewSvc.ViewInfos;
				// The highlight spans the first to the last band view; bands at y 0–50 and 300–400
				// give a rectangle from 0 to 400.
				Rectangle r = Rectangle.Union(viewInfos[0].Bounds, viewInfos[viewInfos.Length - 1].Bounds);
				DrawActionInfo(new ActionInfo(r));
				e.Effect = DragDropEffects.Copy;
			}
		}
		/// <summary>
		/// Left empty so that the highlight and effect set on enter stay in place for the rest of
		/// the drag.
		/// </summary>
		public override void HandleDragOver(object sender, DragEventArgs e) {
		}
		public override void HandleDragDrop(object sender, DragEventArgs e) {
			base.HandleDragDrop(sender, e);
			if(item == null)
				return;
			try {
				MenuCommandService.GlobalInvoke(GalleryCommands.ApplyLayoutToReport, new object[] { item });
			} finally {
				// Cleared in finally even if the command throws, so a later drop without a new
				// drag-enter does nothing.
				item = null;
			}
		}
		public override void HandleDragLeave(object sender, EventArgs e) {
			base.HandleDragLeave(sender, e);
			item = null;
		}
	}
}
