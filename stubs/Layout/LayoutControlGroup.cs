/*
 * Stand-in for the layout library's group: items under a caption (with an image) when its border
 * shows, stacked one under another, or put in the cells of a table whose columns and rows have
 * fixed or percent sizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout {
	public partial class LayoutControlGroup : BaseLayoutItem {
		const int CaptionHeight = 20;
		public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
		public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
		public bool GroupBordersVisible { get; set; } = true;
		public LayoutMode LayoutMode { get; set; }
		public TableLayoutGroupOptions OptionsTableLayoutGroup { get; } = new TableLayoutGroupOptions();
		public GroupCaptionImageOptions CaptionImageOptions { get; } = new GroupCaptionImageOptions();
		/// <summary>
		/// No caption image is drawn, and in table mode each item gets one row's height with no row
		/// span, unlike the library, where captions can show an image and items can span rows.
		/// </summary>
		internal override void Paint(Graphics graphics) {
			if(GroupBordersVisible) {
				Rectangle caption = new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, CaptionHeight);
				graphics.FillRectangle(SystemBrushes.ControlLight, caption);
				TextRenderer.DrawText(graphics, Text, SystemFonts.DefaultFont, caption, SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
				graphics.DrawRectangle(SystemPens.ControlDark, Bounds.X, Bounds.Y, Bounds.Width - 1, Bounds.Height - 1);
			}
			foreach(BaseLayoutItem item in Items)
				item.Paint(graphics);
		}
		internal override void Arrange(Rectangle bounds) {
			Bounds = bounds;
			if(GroupBordersVisible)
				bounds = new Rectangle(bounds.X + 1, bounds.Y + CaptionHeight, Math.Max(0, bounds.Width - 2), Math.Max(0, bounds.Height - CaptionHeight - 1));
			if(LayoutMode == LayoutMode.Table) {
				int[] widths = Split(bounds.Width, OptionsTableLayoutGroup.ColumnDefinitions.Select(x => new KeyValuePair<SizeType, double>(x.SizeType, x.Width)).ToList());
				int[] heights = Split(bounds.Height, OptionsTableLayoutGroup.RowDefinitions.Select(x => new KeyValuePair<SizeType, double>(x.SizeType, x.Height)).ToList());
				foreach(BaseLayoutItem item in Items) {
					int column = Math.Min(item.OptionsTableLayoutItem.ColumnIndex, widths.Length - 1);
					int row = Math.Min(item.OptionsTableLayoutItem.RowIndex, heights.Length - 1);
					int span = Math.Max(1, Math.Min(item.OptionsTableLayoutItem.ColumnSpan, widths.Length - column));
					item.Arrange(new Rectangle(bounds.X + widths.Take(column).Sum(), bounds.Y + heights.Take(row).Sum(), widths.Skip(column).Take(span).Sum(), heights[row]));
				}
				return;
			}
			// Outside table mode, items are stacked with equal shares of the height, and their
			// Location, Size, Padding and Spacing are ignored; the library's regular layout honors
			// these.
			int top = bounds.Y;
			for(int i = 0; i < Items.Count; i++) {
				int height = (bounds.Bottom - top) / (Items.Count - i);
				Items[i].Arrange(new Rectangle(bounds.X, top, bounds.Width, height));
				top += height;
			}
		}
		static int[] Split(int length, List<KeyValuePair<SizeType, double>> definitions) {
			if(definitions.Count == 0)
				return new[] { length };
			double fixedLength = definitions.Where(x => x.Key != SizeType.Percent).Sum(x => x.Value);
			double percents = definitions.Where(x => x.Key == SizeType.Percent).Sum(x => x.Value);
			double rest = Math.Max(0, length - fixedLength);
			return definitions.Select(x => (int)(x.Key == SizeType.Percent ? (percents > 0 ? rest * x.Value / percents : 0) : x.Value)).ToArray();
		}
		public partial class TableLayoutGroupOptions {
			public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
			public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
		}
		public partial class GroupCaptionImageOptions : ImageOptions {
			public Utils.Padding Padding { get; set; }
		}
	}
}
