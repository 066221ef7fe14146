/*
 * Stand-in for the chart library's palette editor form: it shows the palettes and keeps the one
 * the user picks as the current palette.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraCharts.Design {
	public partial class PaletteEditorForm : Form {
		public PaletteEditorForm(IContainer container, PaletteRepository palettes) {
			Palettes = palettes;
			Text = "Palettes";
		}
		public PaletteRepository Palettes { get; }
		public Palette CurrentPalette { get; set; }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
	}
}
