/*
 * Stand-in for the editors' group control: a captioned group box with a style, as large as its
 * content wants.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public partial class GroupControl : GroupBox, ISupportInitialize {
		public GroupStyle GroupStyle { get; set; }
		public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize) {
			int width = 0, height = 0;
			foreach(Control control in Controls) {
				System.Drawing.Size size = control.GetPreferredSize(proposedSize);
				width = System.Math.Max(width, size.Width);
				height = System.Math.Max(height, size.Height);
			}
			return new System.Drawing.Size(width + Padding.Horizontal + 6, height + Font.Height + Padding.Vertical + 6);
		}
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
	}
}
