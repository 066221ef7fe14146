/*
 * Sizes table-panel columns to fit their controls: SetColumnsBestWidth measures the widest
 * control, passes that width through ScaleUtils.DeScaleHorizontal with the panel's horizontal
 * scale factor, and hands each control's column to SetBestWidth. ColumnOf and RowOf look up the
 * column or row a control sits in.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
namespace DevExpress.XtraReports.Design {
    internal static class TablePanelExtensions {
        public static TablePanelColumn ColumnOf(this TablePanel panel, System.Windows.Forms.Control control) {
            return panel.Columns[panel.GetColumn(control)];
        }
        public static TablePanelRow RowOf(this TablePanel panel, System.Windows.Forms.Control control) {
            return panel.Rows[panel.GetRow(control)];
        }
        public static void SetColumnsBestWidth(this TablePanel panel, params BaseControl[] controls) {
            int bestWidth = GetColumnBestWidth(controls);
            int scaledWidth = ScaleUtils.DeScaleHorizontal(bestWidth, ((IXtraLayoutPanel)panel).ScaleFactorSz.Width);
            SetBestWidth(controls.Select(control => panel.ColumnOf(control)), scaledWidth);
        }
        public static int GetColumnBestWidth(this IEnumerable<BaseControl> controls) {
            return GetColumnBestWidth(controls.ToArray());
        }
        public static int GetColumnBestWidth(params BaseControl[] controls) {
            // Each width includes the control's horizontal margin, and an empty controls array
            // makes Max throw InvalidOperationException.
            return controls.Max(control => control.CalcBestSize().Width + control.Margin.Horizontal);
        }
        public static void SetBestWidth(this IEnumerable<TablePanelColumn> columns, int bestWidth) {
            // If any column is narrower, every column takes bestWidth, so a wider one shrinks:
            // widths 80 and 120 with bestWidth 100 both become 100.
            if(columns.Any(x => x.Width < bestWidth)) {
                foreach(TablePanelColumn column in columns) {
                    column.Width = bestWidth;
                }
            }
        }
    }
}
