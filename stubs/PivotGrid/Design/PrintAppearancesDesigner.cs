/*
 * Stand-in for the pivot grid designer's print appearances page: its description over the page.
 */
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid.Design {
	public partial class PrintAppearancesDesigner : UserControl {
		readonly Label description = new Label() { Dock = DockStyle.Top, Height = 40 };
		public PrintAppearancesDesigner() {
			Controls.Add(description);
		}
		protected virtual string DescriptionText { get { return string.Empty; } }
		public string Description { get { return description.Text; } }
		protected override void OnLoad(System.EventArgs e) {
			base.OnLoad(e);
			description.Text = DescriptionText;
		}
	}
}
