/*
 * Drop-down that picks an image alignment: a button for the default alignment above a three by
 * three grid of buttons, one per position. A click makes that alignment the Value and closes the
 * drop-down; Value stays the starting one otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public class ImageAlignmentUI : UserControl, ISupportLookAndFeel {
		readonly UserLookAndFeel lookAndFeel;
		IWindowsFormsEditorService editorService;
		public ImageAlignmentUI() {
			lookAndFeel = new UserLookAndFeel(this);
			Size = new Size(120, 120);
			TableLayoutPanel grid = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 3 };
			for(int i = 0; i < 3; i++) {
				grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3f));
				grid.RowStyles.Add(new RowStyle(SizeType.Percent, 33.3f));
			}
			for(ImageAlignment alignment = ImageAlignment.TopLeft; alignment <= ImageAlignment.BottomRight; alignment++)
				grid.Controls.Add(CreateButton(alignment, DockStyle.Fill));
			Controls.Add(grid);
			Controls.Add(CreateButton(ImageAlignment.Default, DockStyle.Top));
		}
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }
		public object Value { get; private set; }
		Button CreateButton(ImageAlignment alignment, DockStyle dock) {
			Button button = new Button() { Name = alignment.ToString(), Text = alignment == ImageAlignment.Default ? "Default" : string.Empty, Dock = dock, Tag = alignment };
			button.Click += (s, e) => {
				Value = alignment;
				if(editorService != null)
					editorService.CloseDropDown();
			};
			return button;
		}
		public void DropDown(object value, IWindowsFormsEditorService editorService) {
			Value = value;
			this.editorService = editorService;
			try {
				editorService.DropDownControl(this);
			} finally {
				this.editorService = null;
			}
		}
	}
}
