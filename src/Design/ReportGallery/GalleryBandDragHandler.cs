/*
 * Lets a user drag a band layout from the report gallery onto the designer and drop it to insert a
 * new band or replace an existing one. Drag enter checks the apply-layout command, builds the band
 * from the gallery item and primes a position finder with it. Drag over asks that finder for the
 * position under the pointer to show a copy effect and a hint. Drop passes the position to a
 * template processor, which links the gallery's band template logic to designer selection, locking
 * and prompts.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.DragDrop;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.ReportGallery {
	class GalleryBandDragHandler : DragHandlerBase {
		/// <summary>
		/// Built on drag enter, then cleared after a drop or a leave, so each drag gets its own
		/// band.
		/// </summary>
		Band galleryBand;
		BandPositionFinder insertPositionFinder;
		public GalleryBandDragHandler(IDesignerHost host)
			: base(host) {
			insertPositionFinder = new BandPositionFinder(host);
		}
		public override void HandleDragEnter(object sender, DragEventArgs e) {
			base.HandleDragEnter(sender, e);
			var command = ((IMenuCommandService)MenuCommandService).FindCommand(GalleryCommands.ApplyLayoutToBand);
			// Returning here leaves the band unset and the finder not initialized for this drag.
			if(command == null || !command.Supported || !command.Enabled)
				return;
			GalleryItem item;
			if(!e.Data.TryGetGalleryItem(out item))
				return;
			// Only band gallery items are accepted; any other kind throws.
			if(item.ItemKind != "Band")
				throw new ArgumentException("e");
			var bands = ReportGalleryExtension.Instance.CreateComponent(item) as IEnumerable;
			// The created component may be a sequence of several objects; only the first Band in
			// it is kept.
			galleryBand = bands.OfType<Band>().FirstOrDefault();
			if(galleryBand == null)
				throw new ArgumentException("band");
			insertPositionFinder.Init(galleryBand);
		}
		void UpdateDragEffect(DragEventArgs e) {
			BandPositionInfo position = insertPositionFinder.GetPositionByPoint(e.GetMousePosition());
			// With no valid position under the pointer the UI is reset instead of showing a copy
			// effect and hint.
			if(position == null) {
				ResetUI(e);
				return;
			}
			e.Effect = DragDropEffects.Copy;
			DrawActionInfo(position.ActionInfo);
		}
		public override void HandleDragOver(object sender, DragEventArgs e) {
			UpdateDragEffect(e);
		}
		public override void HandleDragDrop(object sender, DragEventArgs e) {
			base.HandleDragDrop(sender, e);
			try {
				// The position is looked up again at the drop point rather than reusing the last
				// drag-over result.
				BandPositionInfo position = insertPositionFinder.GetPositionByPoint(e.GetMousePosition());
				if(position != null) {
					var processor = new DragDropBandTemplateProcessor(Host, position);
					processor.ApplyTemplate(galleryBand);
				}
			} finally {
				// Cleared in finally so the band is dropped even if applying the template throws.
				galleryBand = null;
			}
		}
		public override void HandleDragLeave(object sender, EventArgs e) {
			base.HandleDragLeave(sender, e);
			galleryBand = null;
		}
	}
	class BandTemplateProcessor : XtraReports.ReportGallery.BandTemplateProcessorBase {
		IDesignerHost host;
		ISelectionService SelectionService { get; }
		LockService LockService { get; }
		public BandTemplateProcessor(IDesignerHost host) : base((XtraReport)host.RootComponent) {
			this.host = host;
			SelectionService = host.GetService<ISelectionService>();
			LockService = LockService.GetInstance(host);
		}
		protected override void AddBand(XtraReportBase container, Band newBand, System.Collections.Generic.IEnumerable<DataAccess.IDataComponent> newDataSources) {
			new ControlsHelper(host).AddTemplateBand(container, newBand, newDataSources, GetLevel(container, newBand));
		}
		protected override void ReplaceBandLayout(Band targetBand, Band newBand, System.Collections.Generic.IEnumerable<DataAccess.IDataComponent> newDataSources) {
			new ControlsHelper(host).ReplaceWithTemplateBand(targetBand, newBand, newDataSources);
		}
		/// <summary>
		/// Virtual so the drag-drop subclass can derive the level from the drop target instead.
		/// </summary>
		protected virtual int GetLevel(XtraReportBase container, Band newBand) {
			return ControlsHelper.GetNewBandLevel(container, newBand);
		}
		protected override object GetPrimarySelection() {
			return SelectionService.PrimarySelection;
		}
		protected override void BeforeReplaceLayout(Band targetBand) {
			SelectionService.SetSelectedComponents(new object[] { targetBand }, SelectionTypes.Replace);
		}
		/// <summary>
		/// Returns true only when the user picks Yes; the second button is the default, so Enter
		/// declines.
		/// </summary>
		protected override bool ShowMessageBox(string messageBoxMessage, string messageBoxHeader) {
			var uiService = (System.Windows.Forms.Design.IUIService)host.GetService(typeof(System.Windows.Forms.Design.IUIService));
			var owner = uiService != null ? uiService.GetDialogOwnerWindow() : null;
			return DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.DesignService.DesignLookAndFeelHelper.GetLookAndFeel(host), owner, messageBoxMessage,
				messageBoxHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
		}
		protected override bool TargetBandIsLocked(Band targetBand) {
			// A band counts as locked when the lock service refuses changes to it.
			return !LockService.CanChangeComponents(new[] { targetBand });
		}
	}
	class DragDropBandTemplateProcessor : BandTemplateProcessor {
		BandPositionInfo positionInfo;
		public DragDropBandTemplateProcessor(IDesignerHost host, BandPositionInfo positionInfo)
			: base(host) {
			this.positionInfo = positionInfo;
		}
		protected override TargetInfo GetBandTargetInfo(Band newBand) {
			if(positionInfo.IsReplace) {
				return new TargetInfo(TargetAction.ReplaceBand, positionInfo.TargetBand);
			} else {
				// For an insert, the container is the report that owns the band under the pointer.
				return new TargetInfo(TargetAction.InsertBand, positionInfo.TargetBand.Report);
			}
		}
		protected override int GetLevel(XtraReportBase container, Band newBand) {
			if(positionInfo.TargetBand != null) {
				if(positionInfo.TargetBand.BandKind.IsGroupBand()) {
					var groupBand = (GroupBand)positionInfo.TargetBand;
					// Dropping on a group header at level 2 gives level 3, while a group footer at
					// level 2 keeps level 2.
					return groupBand.BandKind == BandKind.GroupHeader ? groupBand.Level + 1 : groupBand.Level;
				}
				if(positionInfo.TargetBand.BandKind == BandKind.DetailReport)
					return ((DetailReportBand)positionInfo.TargetBand).Level;
			}
			// Without a group or detail-report target, a new group header gets level 0 and other
			// bands use the default level.
			return newBand.BandKind == BandKind.GroupHeader ? 0 : base.GetLevel(container, newBand);
		}
	}
}
