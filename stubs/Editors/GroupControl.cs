/*
 * Stand-in for the editors' group control: a captioned group box with a style.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public partial class GroupControl : GroupBox, ISupportInitialize {
		public GroupStyle GroupStyle { get; set; }
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
	}
}
