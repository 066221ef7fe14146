/*
 * Stand-in for the UI suite's page setup dialog: the paper sizes to choose from, portrait or
 * landscape, and the four margins (at 100 dpi), with OK and Cancel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.Utils.Frames {
	public partial class PageSetupEditorForm : Form {
		readonly ComboBox paperSizes = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "PaperName", Dock = DockStyle.Top };
		readonly ComboBox units = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
		readonly CheckBox landscape = new CheckBox() { Text = "Landscape", Dock = DockStyle.Top };
		readonly NumericUpDown[] margins = Enumerable.Range(0, 4).Select(i => new NumericUpDown() { Maximum = 10000, DecimalPlaces = 1, Dock = DockStyle.Top }).ToArray();
		PaperSize customSize;
		public PageSetupEditorForm() {
			Text = "Page Setup";
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
			Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
			buttons.Controls.AddRange(new Control[] { cancel, ok });
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(margins.Reverse().ToArray());
			Controls.AddRange(new Control[] { landscape, units, paperSizes, buttons });
		}
		/// <summary>
		/// The look and feel is only held in this stub and never styles the dialog, whose controls
		/// are plain Windows Forms ones, unlike the suite's dialog, which is skinned by it.
		/// </summary>
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
		public void Setup(IEnumerable<PaperSize> paperSizeList, IEnumerable<UnitInfo> unitList, GraphicsUnit unit, PaperKind paperKind, Size pageSize, bool isLandscape, MarginsF pageMargins, MarginsF minMargins) {
			paperSizes.Items.Clear();
			paperSizes.Items.AddRange(paperSizeList.ToArray());
			units.Items.Clear();
			units.Items.AddRange(unitList.ToArray());
			units.SelectedItem = units.Items.Cast<UnitInfo>().FirstOrDefault(info => info.Unit == unit);
			customSize = new PaperSize(PaperKind.Custom.ToString(), pageSize.Width, pageSize.Height) { RawKind = (int)PaperKind.Custom };
			PaperSize = paperSizes.Items.Cast<PaperSize>().FirstOrDefault(size => size.Kind == paperKind && paperKind != PaperKind.Custom) ?? customSize;
			Landscape = isLandscape;
			MarginsF = pageMargins;
			for(int i = 0; i < margins.Length; i++)
				margins[i].Minimum = (decimal)new[] { minMargins.Left, minMargins.Right, minMargins.Top, minMargins.Bottom }[i];
		}
		public PaperSize PaperSize {
			get { return paperSizes.SelectedItem as PaperSize ?? customSize; }
			set {
				if(value != null && !paperSizes.Items.Contains(value))
					paperSizes.Items.Add(value);
				paperSizes.SelectedItem = value;
			}
		}
		public bool Landscape {
			get { return landscape.Checked; }
			set { landscape.Checked = value; }
		}
		public MarginsF MarginsF {
			get { return new MarginsF((float)margins[0].Value, (float)margins[1].Value, (float)margins[2].Value, (float)margins[3].Value); }
			set {
				float[] values = { value.Left, value.Right, value.Top, value.Bottom };
				for(int i = 0; i < margins.Length; i++)
					margins[i].Value = (decimal)values[i];
			}
		}
	}
}
