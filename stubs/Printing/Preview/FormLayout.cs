/*
 * Stand-in for the printing library's saved layout of a form: its bounds and window state, taken
 * from the form on save and given back to it on restore.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Serializing;

namespace DevExpress.XtraPrinting.Preview {
	public partial class FormLayout {
		public FormLayout(Form form) {
			Form = form;
		}
		public Form Form { get; private set; }
		[XtraSerializableProperty]
		public Rectangle Bounds { get; set; }
		[XtraSerializableProperty]
		public FormWindowState WindowState { get; set; }
		public virtual void SaveFormLayout() {
			WindowState = Form.WindowState;
			Bounds = Form.WindowState == FormWindowState.Normal ? Form.Bounds : Form.RestoreBounds;
		}
		public virtual void RestoreFormLayout() {
			if(Bounds.IsEmpty)
				return;
			Form.Bounds = Bounds;
			Form.WindowState = WindowState;
		}
	}
}
