/*
 * Dispatches five table commands over the current designer selection. Each command maps the
 * selected components to their tables, rows or cells, drops duplicates, and replaces the selection
 * with the result. Deleting first consults the lock service and then hands removal to the standard
 * delete command. Converting to labels runs inside a designer transaction.
 */
namespace DevExpress.XtraReports.Design.Commands {
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Linq;
    using DevExpress.Utils.Design;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.UI;

    class TableCommonCommandExecutor : CommandExecutorBase {
        public TableCommonCommandExecutor(IDesignerHost host)
            : base(host) {
        }
        public override void ExecCommand(CommandID cmdID) {
            // Each branch returns after running, so only the matching command is handled, and
            // unknown identifiers do nothing.
            if(cmdID == TableCommands.DeleteTable) {
                DeleteTable();
                return;
            }
            if(cmdID == TableCommands.SelectTable) {
                SelectTable();
                return;
            }
            if(cmdID == TableCommands.SelectRow) {
                SelectRow();
                return;
            }
            if(cmdID == TableCommands.SelectColumn) {
                SelectColumn();
                return;
            }
            if(cmdID == TableCommands.ConvertToLabels)
                ConvertToLabels();
        }
        void DeleteTable() {
            List<XRTable> tablesForDelete = new List<XRTable>();
            foreach(object item in selectionServ.GetSelectedComponents()) {
                // The helper maps each selected item to a table or to null. The contains check
                // keeps one entry per table when several of its parts are selected.
                XRTable table = TableHelper.GetTable(item);
                if(table != null && !tablesForDelete.Contains(table))
                    tablesForDelete.Add(table);
            }
            // If the lock service refuses the collected tables, nothing happens. Otherwise the
            // tables become the selection, so the global delete command acts on whole tables
            // rather than on the originally selected parts.
            if(LockService.GetInstance(designerHost).CanDeleteComponents(tablesForDelete)) {
                IMenuCommandServiceEx menu = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
                selectionServ.SetSelectedComponents(tablesForDelete, SelectionTypes.Replace);
                menu.GlobalInvoke(StandardCommands.Delete);
            }
        }
        void SelectTable() {
            // The hash set drops repeats when several parts of one table are selected.
            var selectedTables = new HashSet<XRTable>();
            foreach(object item in selectionServ.GetSelectedComponents()) {
                XRTable table = TableHelper.GetTable(item);
                if(table != null)
                    selectedTables.Add(table);
            }
            selectionServ.SetSelectedComponents(selectedTables.ToArray(), SelectionTypes.Replace);
        }
        void SelectRow() {
            var selectedRows = new HashSet<XRTableRow>();
            foreach(var item in selectionServ.GetSelectedComponents()) {
                // A cell contributes its row, a row contributes itself, and a table contributes
                // all its rows. Any other component is left out of the new selection.
                if(item is XRTableCell) {
                    XRTableCell cell = (XRTableCell)item;
                    if(cell.Row != null)
                        selectedRows.Add(cell.Row);
                } else if(item is XRTableRow) {
                    selectedRows.Add((XRTableRow)item);
                } else if(item is XRTable) {
                    foreach(XRTableRow row in ((XRTable)item).Rows) {
                        selectedRows.Add(row);
                    }
                }
            }
            selectionServ.SetSelectedComponents(selectedRows.ToArray(), SelectionTypes.Replace);
        }
        void SelectColumn() {
            var selectedControls = selectionServ.GetSelectedComponents().OfType<XRControl>();
            var selectedCells = new List<XRTableCell>();
            foreach(XRTableCell cell in TableHelper.CollectTableCells(selectedControls)) {
                // Each cell's designer supplies the cells in that cell's column. The cast expects
                // every collected cell to have a cell designer. The contains check removes repeats
                // while keeping first-seen order.
                XRTableCellDesigner tableDesigner = (XRTableCellDesigner)designerHost.GetDesigner(cell);
                foreach(XRTableCell columnCell in tableDesigner.GetColumnCells(cell)) {
                    if(!selectedCells.Contains(columnCell))
                        selectedCells.Add(columnCell);
                }
            }
            selectionServ.SetSelectedComponents(selectedCells.ToArray(), SelectionTypes.Replace);
        }
        void ConvertToLabels() {
            string transactionName = "Convert to Labels";
            // The finally block commits the transaction even if a conversion throws, so every
            // conversion made up to that point stays grouped in one transaction.
            DesignerTransaction transaction = designerHost.CreateTransaction(transactionName);
            try {
                ICollection selected = selectionServ.GetSelectedComponents();
                HashSet<XRTable> convertedTables = new HashSet<XRTable>();
                List<XRControl> labels = new List<XRControl>();
                foreach(object item in selected) {
                    XRTable table = TableHelper.GetTable(item);
                    // Each table is converted once, and the controls it produces become the new
                    // selection. Selected items that map to no table contribute nothing.
                    if(table != null && !convertedTables.Contains(table)) {
                        XRControl[] controls = table.ConvertToControls();
                        labels.AddRange(controls);
                        convertedTables.Add(table);
                    }
                }
                selectionServ.SetSelectedComponents(labels, SelectionTypes.Replace);
            } finally {
                transaction.Commit();
            }

        }
    }
}
