/*
 * Stand-in for the layout library's layout control: a panel whose controls its root group places, and
 * which paints the captions and borders of its groups.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout {
	public partial class LayoutControl : Panel, ISupportInitialize {
		public bool AllowCustomization { get; set; } = true;
		public CustomizationFormOptions OptionsCustomizationForm { get; } = new CustomizationFormOptions();
		public LayoutControlGroup Root { get; set; }
		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			if(Root != null)
				Root.Arrange(ClientRectangle);
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if(Root != null)
				Root.Paint(e.Graphics);
		}
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
		public partial class CustomizationFormOptions {
			public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
		}
	}
}
