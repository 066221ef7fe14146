/*
 * Brings the selected report control into view. Every collapsed band that encloses it is expanded
 * in one designer transaction, then the band view scrolls to the control. OnStatus and the static
 * CanExecute enable the command only for a selected control that is neither a cross-band control
 * nor a report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System.ComponentModel.Design;
using System.ComponentModel;
namespace DevExpress.XtraReports.Design.Commands {
    public class NavigateToControlCommandExecutor : CommandExecutorBase {
        IBandViewInfoService bandViewInfoService;
        /// <summary>
        /// Looked up from the designer host on first use and cached; a missing service is looked up
        /// again next time.
        /// </summary>
        IBandViewInfoService BandViewInfoService {
            get {
                if(bandViewInfoService == null)
                    bandViewInfoService = designerHost.GetService<IBandViewInfoService>();
                return bandViewInfoService;
            }
        }
        public static bool CanExecute(XRControl control) {
            return control != null && !(control is XRCrossBandControl) && !(control is XtraReport);
        }
        public NavigateToControlCommandExecutor(IDesignerHost designerHost)
            : base(designerHost) {
        }
        public void OnStatus(object sender, EventArgs e) {
            var mc = (MenuCommand)sender;
            mc.Supported = mc.Enabled = CanExecute(selectionServ.PrimarySelection as XRControl);
        }

        public override void ExecCommand(CommandID cmdID) {
            // Only NavigateToControl is handled; any other command ID throws.
            if(cmdID != UICommands.NavigateToControl)
                throw new InvalidOperationException(string.Format("{0} not supported.", cmdID));
            NavigateToSelectedControl();
        }
        void NavigateToSelectedControl() {
            var selectedObject = selectionServ.PrimarySelection;
            var selectedControl = selectedObject as XRControl;
            if(!CanExecute(selectedControl))
                throw new InvalidOperationException(string.Format("{0} '{1}' not supported.", selectedObject?.GetType().FullName, selectedControl?.Name));
            NavigateToControl(selectedControl);
        }
        void NavigateToControl(XRControl control) {
            using(DesignerTransaction transaction = designerHost.CreateTransaction("Band.Expanded")) {
                foreach(Band band in EnumerateParentCollapedBands(control)) {
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(band)["Expanded"];
                    changeServ.OnComponentChanging(band, descriptor);
                    band.Expanded = true;
                    changeServ.OnComponentChanged(band, descriptor, false, true);
                }
                transaction.Commit();
            }
            // Scrolling runs only after the expansion transaction has committed.
            BandViewInfoService.ScrollToControl(control);
        }
        /// <summary>
        /// Walks from the control itself up through Parent, yielding each collapsed Band on the
        /// way, including the control when it is a band. Example: a label in a collapsed DetailBand
        /// yields just that band.
        /// </summary>
        static IEnumerable<Band> EnumerateParentCollapedBands(XRControl control) {
            var currentControl = control;
            while(currentControl != null) {
                var band = currentControl as Band;
                if(band != null && !band.Expanded)
                    yield return band;
                currentControl = currentControl.Parent;
            }
        }
    }
}
