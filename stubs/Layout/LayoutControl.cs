/*
 * Stand-in for the layout library's layout control: a panel whose controls its root group places.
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
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
		public partial class CustomizationFormOptions {
			public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
		}
	}
}
