/*
 * Accepts a file dragged onto the report design surface and applies it as the report layout once
 * the user confirms. On drag enter, the file path is captured and, if the root report can be
 * changed, the band area is highlighted and a copy effect is offered. On drop, the stored path is
 * loaded through a confirmation dialog and the report loading and conversion classes. Errors are
 * traced and shown to the user, and the shared path is cleared after every drop or drag leave.
 */
using DevExpress.LookAndFeel.DesignService;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Import;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Implementation;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
    public class FileDragHandler : DragHandlerBase {
        /// <summary>
        /// Set on drag enter and read on drop, so the two events must come in that order for a drop
        /// to do anything.
        /// </summary>
        string path;

        public FileDragHandler(IDesignerHost host) : base(host) { }

        public override void HandleDragEnter(object sender, DragEventArgs e) {
            base.HandleDragEnter(sender, e);
            if(!e.Data.TryGetDropFilePath(out path))
                return;
            var lockService = LockService.GetInstance(Host);
            if(lockService.CanChangeComponent(Host.RootComponent as XRControl)) {
                var viewInfos = BandViewSvc.ViewInfos;
                // Indexes the first and last band view infos, so at least one band view must
                // exist; their union covers every band.
                var rect = Rectangle.Union(viewInfos[0].Bounds, viewInfos[viewInfos.Length - 1].Bounds);
                DrawActionInfo(new ActionInfo(rect));
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Does nothing and does not call base, so the effect chosen on enter stands for the whole
        /// drag.
        /// </summary>
        public override void HandleDragOver(object sender, DragEventArgs e) { }

        public override void HandleDragDrop(object sender, DragEventArgs e) {
            base.HandleDragDrop(sender, e);
            // Nothing happens when no file path was captured on enter.
            if(string.IsNullOrEmpty(path))
                return;
            try {
                // The layout is loaded only after the user answers Yes, and the load runs through
                // UndoEngineExtention.ExecuteWithoutUndo.
                if(CanApplyLayout())
                   UndoEngineExtention.ExecuteWithoutUndo(Host, () => LoadReportLayout(path));
            }
            catch(Exception ex) {
                Tracer.TraceError("DXperience.Reporting", ex);
                NotificationService.ShowException<XtraReport>((Host as IServiceProvider).GetLookAndFeel(), (Host as IServiceProvider).GetOwnerWindow(), ex);
            }
            finally {
                // Clearing here also covers a declined prompt or a failed load, so a later drop
                // cannot reuse an old path.
                path = null;
            }
        }
        void LoadReportLayout(string path) {
            // The stream stays open until the converter run finishes inside the using block, and
            // conversion runs only if CanLoadReport accepts it.
            using (Stream stream = File.OpenRead(path)) {
                var loadingController = new ReportLoadingController(Host);
                if(loadingController.CanLoadReport(stream, path))                    
                    new ReportConverterRunner(RootReport, Host).Run(() => new RepxConverter().Convert(stream));
            }
        }

        bool CanApplyLayout() {
            var uiService = Host.GetService(typeof(IUIService)) as IUIService;
            // Owner is null when no IUIService is registered.
            var owner = uiService?.GetDialogOwnerWindow();
            return XtraMessageBox.Show(DesignLookAndFeelHelper.GetLookAndFeel(Host),
                owner, ReportStringId.Msg_ApplyLayoutWarning.GetString(), ReportStringId.CaptionWarning.GetString(),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        public override void HandleDragLeave(object sender, EventArgs e) {
            base.HandleDragLeave(sender, e);
            path = null;
        }
    }
}
