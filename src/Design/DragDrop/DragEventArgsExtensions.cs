/*
 * Converts between DevExpress DragDropActions and WinForms DragDropEffects through one shared pair
 * table. Also wraps DevExpress drag arguments in WinForms DragEventArgs so designer controls can
 * reuse their WinForms drag handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
	internal static class DragEventArgsExtensions {
		/// <summary>
		/// Each pair maps one action value to one effect value. Lookups compare with exact
		/// equality, so a combined value missing from the table, such as Copy|Move, maps to None.
		/// </summary>
		static IList<Tuple<DragDropActions, DragDropEffects>> effects;
		static DragEventArgsExtensions() {
			effects = new List<Tuple<DragDropActions, DragDropEffects>>() {
				new Tuple<DragDropActions, DragDropEffects>(DragDropActions.Move, DragDropEffects.Move),
				new Tuple<DragDropActions, DragDropEffects>(DragDropActions.Copy, DragDropEffects.Copy),
				new Tuple<DragDropActions, DragDropEffects>(DragDropActions.Link, DragDropEffects.Link),
				new Tuple<DragDropActions, DragDropEffects>(DragDropActions.Scroll, DragDropEffects.Scroll),
				new Tuple<DragDropActions, DragDropEffects>(DragDropActions.All, DragDropEffects.All),
				new Tuple<DragDropActions, DragDropEffects>(DragDropActions.None, DragDropEffects.None)
			};
		}

		/// <summary>
		/// The payload is stored under the ReportExplorerData format. The key state is empty, all
		/// effects are allowed, and the current effect comes from the DevExpress action.
		/// Unsupported payloads return null, which callers treat as "no drop".
		/// </summary>
		public static DragEventArgs ToDragEventArgs(this DXDragEventArgs e) {
			if(XRDataFormats.IsValidData(e.Data)) {
				return new DragEventArgs(new DataObject(XRDataFormats.ReportExplorerData, e.Data), (int)Keys.None, e.Location.X, e.Location.Y, DragDropEffects.All, ToEffects(e.Action));
			}
			return null;
		}
		public static DragDropEffects ToEffects(DragDropActions actions) {
			// Tuple is a reference type, so FirstOrDefault returns null when no pair matches, and
			// the None fallback below then applies.
			var item = effects.FirstOrDefault(x => x.Item1 == actions);
			return item != null ? item.Item2 : DragDropEffects.None;
		}
		public static DragDropActions ToActions(this DragDropEffects effect) {
			var item = effects.FirstOrDefault(x => x.Item2 == effect);
			return item != null ? item.Item1 : DragDropActions.None;
		}
	}
}
