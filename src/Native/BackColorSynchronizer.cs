/*
 * Matches a control's background to its skin's system Control color, applying it once on
 * construction and again on each style change until Dispose unsubscribes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.Native {
	class BackColorSynchronizer : IDisposable {
		Control control;
		ISupportLookAndFeel SupportLookAndFeel { get { return control as ISupportLookAndFeel; } }
		public BackColorSynchronizer(Control control) {
			this.control = control;
			if(SupportLookAndFeel != null) {
				SupportLookAndFeel.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
				ApplyBackColor();
			}
		}
		void LookAndFeel_StyleChanged(object sender, EventArgs e) {
			ApplyBackColor();
		}
		void ApplyBackColor() {
			control.BackColor = LookAndFeelHelper.GetSystemColor(SupportLookAndFeel.LookAndFeel, SystemColors.Control);
		}
		/// <summary>
		/// Does nothing for a control without look-and-feel support; clearing the control makes a
		/// second call find no interface and do nothing.
		/// </summary>
		public void Dispose() {
			if(SupportLookAndFeel != null) {
				SupportLookAndFeel.LookAndFeel.StyleChanged -= LookAndFeel_StyleChanged;
				control = null;
			}
		}
	}
}
