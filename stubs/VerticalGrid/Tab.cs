/*
 * Stand-in for the vertical grid library's tab of an Office-inspired property grid: its caption,
 * tooltip, icon and the field names it shows.
 */
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid {
	public partial class Tab : Component {
		readonly ImageOptions imageOptions = new ImageOptions();
		public string Caption { get; set; } = string.Empty;
		public SuperToolTip SuperTip { get; set; }
		public FieldNameCollection FieldNames { get; set; } = new FieldNameCollection();
		public ImageOptions ImageOptions { get { return imageOptions; } }
		public bool UseCaption { get; set; } = true;
		public bool Checked { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
	}
}
