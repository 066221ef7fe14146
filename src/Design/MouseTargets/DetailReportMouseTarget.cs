/*
 * Mouse target for a detail report band that implements IMouseTarget directly. On a left click
 * with the default cursor, it toggles expansion when the band's button is hit and otherwise makes
 * the band the only selection. Mouse movement always resets the cursor to the default.
 * Double-click, mouse-up, mouse-leave and rubber-band commit do nothing.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Commands;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.View;

namespace DevExpress.XtraReports.Design.MouseTargets {
	class DetailReportMouseTarget : ControlAdapterBase, IMouseTarget {
		#region IMouseTarget
		/// <summary>
		/// The target counts as disposed exactly when its control is.
		/// </summary>
		bool IMouseTarget.IsDisposed { get { return XRControl.IsDisposed; } }

		bool IMouseTarget.ContainsPoint(Point pt, BandViewInfo viewInfo) {
			if(viewInfo == null)
				return false;
			return viewInfo.HitTestBounds.Any(x => RectHelper.RectangleFContains(x, pt, 3));
		}

		void IMouseTarget.HandleDoubleClick(object sender, BandMouseEventArgs e) {
		}

		/// <summary>
		/// A button hit toggles the band and returns early, so the band is not selected by the same
		/// click.
		/// </summary>
		void IMouseTarget.HandleMouseDown(object sender, BandMouseEventArgs e) {
			if(XRControlDesignerBase.CursorEquals(Cursors.Default) && e.Button.IsLeft()) {
				if(e.ViewInfo.ButtonBounds.Contains(e.Location)) {
					((IDesignFrame)Designer).Expanded = !e.ViewInfo.Expanded;
					BandViewSvc.UpdateView();
					return;
				}
			}
			// Replaces any existing selection with the band alone.
			if(XRControlDesignerBase.CursorEquals(Cursors.Default) && e.Button.IsLeft())
				((ISelectionService)GetService(typeof(ISelectionService))).SetSelectedComponents(new object[] { e.Band }, SelectionTypes.Replace);
		}

		void IMouseTarget.HandleMouseLeave(object sender, EventArgs e) {
		}

		/// <summary>
		/// No resize or arrow cursors are shown over this band.
		/// </summary>
		void IMouseTarget.HandleMouseMove(object sender, BandMouseEventArgs e) {
			((Control)sender).Cursor = Cursors.Default;
		}

		void IMouseTarget.HandleMouseUp(object sender, BandMouseEventArgs e) {
		}

		void IMouseTarget.CommitSelection(RectangleF bounds, IComponent defaultSelection) {
		}
		#endregion

		public DetailReportMouseTarget(XRControl xrControl, IServiceProvider servProvider)
			: base(xrControl, servProvider) {
		}
	}
}
