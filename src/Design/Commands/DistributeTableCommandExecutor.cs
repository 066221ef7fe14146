/*
 * Handles the two table commands that even out selected cells. Each runs inside a named designer
 * transaction. The rows command gives the selected rows equal heights by rewriting the weight of
 * every row. The columns command averages cell weights within each affected row. Every property
 * change is announced to the change service before and after it is made.
 */
namespace DevExpress.XtraReports.Design.Commands {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Linq;
    using DevExpress.Utils.Design;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.UI;
    class DistributeTableCommandExecutor : CommandExecutorBase {
        public DistributeTableCommandExecutor(IDesignerHost host)
            : base(host) {
        }
        public override void ExecCommand(CommandID cmdID) {
            var selectedControls = selectionServ.GetSelectedComponents().OfType<XRControl>();
            // When the helper reports that the selection does not lie within one table, the
            // command does nothing.
            if(TableHelper.IsElementsOfOneTable(selectedControls)) {
                var cells = TableHelper.CollectTableCells(selectedControls);
                if(cmdID == TableCommands.DistributeRowsEvenly)
                    PerformInTransaction("Distribute rows evenly", () => DistributeRowsEvenly(cells));
                else if(cmdID == TableCommands.DistributeColumnsEvenly)
                    PerformInTransaction("Distribute columns evenly", () => DistributeColumnsEvenly(cells));
            }
        }
        void DistributeRowsEvenly(IEnumerable<XRTableCell> selectedCells) {
            IEnumerable<XRTableRow> selectedRows = selectedCells.Select(cell => cell.Row).Distinct();
            float newRowHeight = TableHelper.GetBestEvenlyHeightForRows(selectedRows);
            SetHeightToSelectedRows(selectedRows, newRowHeight);
        }
        void SetHeightToSelectedRows(IEnumerable<XRTableRow> selectedRows, float newRowHeight) {
            XRTable table = selectedRows.First().Table;
            table.BeginInit();
            // The new total adds each selected row's height change. For example, a table of 100
            // with selected rows of 20 and 40 and a new height of 30 gives 100 + 10 - 10 = 100.
            float tableHeight = table.HeightF + selectedRows.Sum(row => newRowHeight - row.HeightF);
            foreach(XRTableRow allRow in table) {
                XRControlDesignerBase.RaiseComponentChanging(changeServ, allRow, "Weight");
                // Each row's weight is its target height divided by the new total height. Selected
                // rows use the even height, and the others keep their current height.
                allRow.Weight = (selectedRows.Contains(allRow) ? newRowHeight : allRow.HeightF) / tableHeight;
                XRControlDesignerBase.RaiseComponentChanged(changeServ, allRow);
            }
            XRControlDesignerBase.RaiseComponentChanging(changeServ, table, "HeightF");
            table.HeightF = tableHeight;
            XRControlDesignerBase.RaiseComponentChanged(changeServ, table);
            table.EndInit();
        }
        void DistributeColumnsEvenly(IEnumerable<XRTableCell> selectedCells) {
            IEnumerable<XRTableCell> cells = selectedCells;
            foreach(XRTableCell cell in selectedCells) {
                // The cells merged by a row span are added, so the whole merged block is
                // distributed along with the selection.
                if(cell.RowSpan > 1)
                    cells = cells.Union(RowSpanHelper.GetMergedCells(cell));
            }
            IEnumerable<IGrouping<XRTableRow, XRTableCell>> rows = cells.GroupBy(cell => cell.Row);
            foreach(IGrouping<XRTableRow, XRTableCell> row in rows) {
                // Takes the average weight of that row's cells. For example, weights 1, 2 and 3
                // all become 2, which keeps the row's total weight unchanged.
                double newColumnHeight = row.Sum(cell => cell.Weight) / row.Count();
                foreach(XRTableCell cell in row) {
                    XRControlDesignerBase.RaiseComponentChanging(changeServ, cell, "Weight");
                    cell.Weight = newColumnHeight;
                    XRControlDesignerBase.RaiseComponentChanged(changeServ, cell);
                }
            }
        }
        void PerformInTransaction(string description, Action action) {
            new TransactionHelper(designerHost).PerformInTransaction(description, action);
        }
    }
}
