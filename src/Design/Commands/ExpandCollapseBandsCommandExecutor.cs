/*
 * Expands or collapses report bands as one designer transaction. OnStatus and CanExecute decide
 * availability from the primary selected band. ExecCommand walks every band of the root report and
 * its sub-bands. Execute changes Expanded on each band that needs it, wrapped in component change
 * notifications. For CollapseAllButSelected, ShouldSkipCollapseAllButSelected leaves the selected
 * band and the bands containing it untouched.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System.ComponentModel.Design;
using System.ComponentModel;
namespace DevExpress.XtraReports.Design.Commands {
    public class ExpandCollapseBandsCommandExecutor : CommandExecutorBase {
        public ExpandCollapseBandsCommandExecutor(IDesignerHost designerHost)
            : base(designerHost) {
        }

        /// <summary>
        /// Supported uses the default third argument while Enabled passes true. So ExpandAll and
        /// CollapseAll are always enabled but reported as supported only when the report itself is
        /// selected.
        /// </summary>
        public void OnStatus(object sender, EventArgs e) {
            var mc = (MenuCommand)sender;
            var selectedBand = selectionServ.PrimarySelection as Band;
            mc.Supported = CanExecute(selectedBand, mc.CommandID);
            mc.Enabled = CanExecute(selectedBand, mc.CommandID, true);
        }
        public static bool CanExecute(Band selectedBand, CommandID command, bool expandCollapseAllDefault = false) {
            if(command == BandCommands.ExpandAll || command == BandCommands.CollapseAll) {
                return expandCollapseAllDefault || selectedBand is XtraReportBase;
            } else
                return command == BandCommands.CollapseAllButSelected && !(selectedBand is XtraReportBase) && selectedBand != null;
        }
        public override void ExecCommand(CommandID cmdID) {
            Band selectedBand = selectionServ.PrimarySelection as Band;

            // The description is computed before the transaction opens, so an unknown command
            // throws without creating a transaction.
            using(DesignerTransaction t = designerHost.CreateTransaction(GetTransactionDescription(cmdID))) {
                foreach(Band curBand in RootReport.EnumBandsRecursive()) {
                    Execute(curBand, selectedBand, cmdID);
                    // Each band's sub-bands are also passed to Execute.
                    foreach(Band subBand in curBand.SubBands)
                        Execute(subBand, selectedBand, cmdID);
                }
                t.Commit();
            }
        }
        private void Execute(Band currentBand, Band selectedBand, CommandID command) {
            // Margin bands are never expanded or collapsed by these commands.
            if(currentBand is MarginBand)
                return;

            if(command == BandCommands.CollapseAllButSelected &&
               ShouldSkipCollapseAllButSelected(currentBand, selectedBand))
                return;

            // Only ExpandAll expands; CollapseAll and CollapseAllButSelected both set Expanded to
            // false.
            bool needExpanded = command == BandCommands.ExpandAll;
            // Bands already in the target state are skipped, so no change notification is raised
            // for them.
            if(currentBand.Expanded == needExpanded)
                return;

            PropertyDescriptor propDescriptor = TypeDescriptor.GetProperties(currentBand)["Expanded"];

            // Raising changing and changed around the assignment records the old and new value
            // within the open transaction.
            changeServ.OnComponentChanging(currentBand, propDescriptor);
            currentBand.Expanded = needExpanded;
            changeServ.OnComponentChanged(currentBand, propDescriptor, !needExpanded, needExpanded);
        }
        static string GetTransactionDescription(CommandID command) {
            if(command == BandCommands.ExpandAll)
                return "Expand All Bands";
            if(command == BandCommands.CollapseAll)
                return "Collapse All Bands";
            if(command == BandCommands.CollapseAllButSelected)
                return "Collapse All Bands but Selected";
            throw GetNotSupportedCommandException();
        }
        /// <summary>
        /// A band is skipped if it or any band it encloses is the selected band or holds the
        /// selected sub-band. When the selection is a VerticalBand, every band of the same report
        /// is skipped as well.
        /// </summary>
        static bool ShouldSkipCollapseAllButSelected(Band band, Band selectedBand) {
            bool isSelectedBandOrContainsSelectedSubBand =
                band.EnumBandsRecursive().Any(
                    x => x == selectedBand || ContainsSubBand(x.SubBands, selectedBand as SubBand));
            bool isBandFromTheSameReportAsVertitalSelectedBand = selectedBand is VerticalBand &&
                band.Report == selectedBand.Report;
            return isSelectedBandOrContainsSelectedSubBand || isBandFromTheSameReportAsVertitalSelectedBand;
        }
        static bool ContainsSubBand(SubBandCollection subBands, SubBand subBand) {
            if(subBand == null)
                return false;
            return subBands.Contains(subBand);
        }
        static Exception GetNotSupportedCommandException() {
            throw new ArgumentException(@"supported values are BandCommands.ExpandAll, BandCommands.CollapseAll or BandCommands.CollapseAllButSelected", "command");
        }
    }
}
