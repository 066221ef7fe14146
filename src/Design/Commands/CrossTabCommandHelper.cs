/*
 * Decides whether a set of selected cross-tab cells can be deleted, and deletes them by removing
 * their fields. The helper is bound to one primary cell. Its cross tab and that cell's primary
 * field fix which other cells count as deletable: cells of the same cross tab whose primary field
 * has a name and the same type.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UI.CrossTab.Native;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.Design.Commands {

    class CrossTabCommandHelper {
        XRCrossTab crossTab;
        XRCrossTabCell primaryCell;
        CrossTabFieldBase primaryField;
        /// <summary>
        /// A null cell is tolerated: crossTab and primaryField stay null, and CanDeleteCells and
        /// DeleteCells then return false.
        /// </summary>
        public CrossTabCommandHelper(XRCrossTabCell primaryCell) {
            this.primaryCell = primaryCell;
            crossTab = primaryCell?.CrossTab;
            primaryField = GetPrimaryField(primaryCell);
        }
        CrossTabFieldBase GetPrimaryField(XRCrossTabCell cell) {
            return crossTab?.GetCellInfo(cell).GetPrimaryField();
        }

        public bool CanDeleteCells(ICollection components) {
            // Example: three selected components with one non-cell give two matching cells, and 2
            // ≠ 3 yields false.
            return crossTab != null && GetCells(components).Count() == components.Count;
        }
        IEnumerable<XRCrossTabCell> GetCells(ICollection components) {
            if(string.IsNullOrEmpty(primaryField?.FieldName)) return Enumerable.Empty<XRCrossTabCell>();
            return components.OfType<XRCrossTabCell>().Where(x => crossTab == x.CrossTab)
                             .Where(x => {
                                 var field = GetPrimaryField(x);
                                 return !string.IsNullOrEmpty(field?.FieldName) && primaryField.GetType() == field?.GetType();
                             });
        }
        public bool DeleteCells(ICollection components) {
            var selectedCells = GetCells(components).ToArray();
            if(crossTab == null || (components.Count != selectedCells.Length)) return false;
            // listAfter is a copy, so comparing counts afterwards shows whether any field was
            // actually removed; two cells sharing one field remove it once.
            var listBefore = crossTab.GetFieldCollection(primaryField.CollectionKind).Cast<CrossTabFieldBase>().ToList();
            List<CrossTabFieldBase> listAfter = listBefore.ToList();
            foreach(XRCrossTabCell cell in selectedCells) {
                CrossTabFieldBase field = GetPrimaryField(cell);
                listAfter.Remove(field);
            }
            // UpdateFields receives the whole remaining list for that collection kind rather than
            // individual removals.
            crossTab.Modifier.UpdateFields(primaryField.CollectionKind, listAfter);
            return listBefore.Count != listAfter.Count;
        }
    }
}
