/*
 * Stand-in for the UI-control suite's panel: its batch initialization.
 */
using System.ComponentModel;

namespace DevExpress.XtraEditors {
	public partial class PanelControl : ISupportInitialize {
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
	}
}
