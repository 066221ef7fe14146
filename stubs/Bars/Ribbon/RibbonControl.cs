/*
 * Stand-in for the ribbon library's ribbon: a strip across the top of a form with a tab for each
 * page (its own pages, then the pages of its visible categories), and under it the selected page's
 * groups with their items (a button group's items side by side), kept in the ribbon's bar manager.
 * Clicking a tab selects its page, clicking an item clicks it. A ribbon
 * merged into another names that one as its MergeOwner.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonControl : Control {
		const int TabHeight = 22;
		const int ItemHeight = 22;
		const int GroupCaptionHeight = 18;
		readonly RibbonPageCollection pages = new RibbonPageCollection();
		readonly RibbonPageCollection mergedPages = new RibbonPageCollection();
		readonly RibbonPageCategoryCollection pageCategories = new RibbonPageCategoryCollection();
		readonly RibbonPageCategoryCollection mergedCategories = new RibbonPageCategoryCollection();
		readonly RibbonBarManager manager;
		RibbonPage selectedPage;
		public RibbonControl() {
			Dock = DockStyle.Top;
			Height = TabHeight + GroupCaptionHeight + 3 * ItemHeight + 8;
			DoubleBuffered = true;
			manager = new RibbonBarManager(this);
		}
		public RibbonPageCollection Pages { get { return pages; } }
		public RibbonPageCollection MergedPages { get { return mergedPages; } }
		public RibbonPageCategoryCollection PageCategories { get { return pageCategories; } }
		public RibbonPageCategoryCollection MergedCategories { get { return mergedCategories; } }
		public RibbonBarManager Manager { get { return manager; } }
		public BarItems Items { get { return manager.Items; } }
		public RibbonControl MergeOwner { get; internal set; }
		public IEnumerable<RibbonPage> VisiblePages {
			get {
				return pages.Concat(pageCategories.Where(category => category.Visible).SelectMany(category => category.Pages)).Where(page => page.Visible);
			}
		}
		public RibbonPage SelectedPage {
			get {
				if(selectedPage == null || !VisiblePages.Contains(selectedPage))
					selectedPage = VisiblePages.FirstOrDefault();
				return selectedPage;
			}
			set {
				selectedPage = value;
				Invalidate();
			}
		}
		IEnumerable<KeyValuePair<Rectangle, object>> GetLayout(Graphics graphics) {
			int x = 0;
			foreach(RibbonPage page in VisiblePages) {
				int width = TextRenderer.MeasureText(graphics, page.Text, Font).Width + 16;
				yield return new KeyValuePair<Rectangle, object>(new Rectangle(x, 0, width, TabHeight), page);
				x += width;
			}
			RibbonPage selected = SelectedPage;
			if(selected == null)
				yield break;
			x = 2;
			foreach(RibbonPageGroup group in selected.Groups.Where(group => group.Visible)) {
				int width = TextRenderer.MeasureText(graphics, group.Text, Font).Width + 8;
				int y = TabHeight + 2;
				int columnX = x;
				int columnWidth = 0;
				foreach(BarItem link in group.ItemLinks) {
					IEnumerable<BarItem> row = link is BarButtonGroup buttonGroup ? buttonGroup.ItemLinks : new List<BarItem>() { link };
					int rowWidth = row.Sum(item => TextRenderer.MeasureText(graphics, item.Caption, Font).Width + 10);
					if(y + ItemHeight > Height - GroupCaptionHeight) {
						columnX += columnWidth + 2;
						columnWidth = 0;
						y = TabHeight + 2;
					}
					int itemX = columnX;
					foreach(BarItem item in row) {
						int itemWidth = TextRenderer.MeasureText(graphics, item.Caption, Font).Width + 10;
						yield return new KeyValuePair<Rectangle, object>(new Rectangle(itemX, y, itemWidth, ItemHeight), item);
						itemX += itemWidth;
					}
					columnWidth = System.Math.Max(columnWidth, rowWidth);
					y += ItemHeight;
				}
				width = System.Math.Max(width, columnX + columnWidth - x);
				yield return new KeyValuePair<Rectangle, object>(new Rectangle(x, Height - GroupCaptionHeight, width, GroupCaptionHeight), group);
				x += width + 6;
			}
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, TabHeight, Width, TabHeight);
			foreach(KeyValuePair<Rectangle, object> part in GetLayout(e.Graphics)) {
				if(part.Value is RibbonPage page) {
					if(page == SelectedPage)
						e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, part.Key);
					Color color = page.Category != null ? SystemColors.HotTrack : ForeColor;
					TextRenderer.DrawText(e.Graphics, page.Text, Font, part.Key, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				} else if(part.Value is BarItem item) {
					TextRenderer.DrawText(e.Graphics, item.Caption, Font, part.Key, item.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				} else if(part.Value is RibbonPageGroup group) {
					TextRenderer.DrawText(e.Graphics, group.Text, Font, part.Key, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
					e.Graphics.DrawLine(SystemPens.ControlDark, part.Key.Right + 2, TabHeight + 2, part.Key.Right + 2, Height - 2);
				}
			}
		}
		public object CalcHitInfo(Point point) {
			using(Graphics graphics = CreateGraphics())
				foreach(KeyValuePair<Rectangle, object> part in GetLayout(graphics).ToList())
					if(part.Key.Contains(point))
						return part.Value;
			return null;
		}
		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);
			object hit = CalcHitInfo(e.Location);
			if(hit is RibbonPage page)
				SelectedPage = page;
			else if(hit is BarItem item)
				item.PerformClick();
		}
	}
}
