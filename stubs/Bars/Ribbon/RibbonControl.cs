/*
 * Stand-in for the ribbon library's ribbon: a strip across the top of a form with a tab for each
 * page (its own pages, then the pages of its visible categories), and under it the selected page's
 * groups with their items (a button group's items side by side), kept in the ribbon's bar manager.
 * Clicking a tab selects its page. Clicking an edit item drops its editor down under it: Enter or a
 * pick from the editor's list makes the editor's value the item's, Escape or a press outside closes
 * it, and the focus goes back to the control that had it (the ribbon itself takes no focus).
 * Clicking a gallery item, or a gallery drop-down opening, drops down the gallery's items and
 * links, whose click clicks them. Clicking another item clicks it. A ribbon merged into another
 * names that one as its MergeOwner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonControl : Control, IMessageFilter {
		const int TabHeight = 22;
		const int ItemHeight = 22;
		const int GroupCaptionHeight = 18;
		readonly RibbonPageCollection pages = new RibbonPageCollection();
		readonly RibbonPageCollection mergedPages = new RibbonPageCollection();
		readonly RibbonPageCategoryCollection pageCategories = new RibbonPageCategoryCollection();
		readonly RibbonPageCategoryCollection mergedCategories = new RibbonPageCategoryCollection();
		readonly RibbonBarManager manager;
		RibbonPage selectedPage;
		ToolStripDropDown dropDown;
		Point dropDownLocation;
		Action commit;
		public RibbonControl() {
			Dock = DockStyle.Top;
			Height = TabHeight + GroupCaptionHeight + 3 * ItemHeight + 8;
			DoubleBuffered = true;
			SetStyle(ControlStyles.Selectable, false);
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
		KeyValuePair<Rectangle, object> HitTest(Point point) {
			using(Graphics graphics = CreateGraphics())
				return GetLayout(graphics).ToList().FirstOrDefault(part => part.Key.Contains(point));
		}
		/// <summary>
		/// In this stub the hit info is simply the page, item or page group whose laid-out
		/// rectangle contains the point, or null when none does; the library's
		/// RibbonControl.CalcHitInfo returns a RibbonHitInfo object that describes the hit instead.
		/// </summary>
		public object CalcHitInfo(Point point) {
			return HitTest(point).Value;
		}
		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);
			KeyValuePair<Rectangle, object> hit = HitTest(e.Location);
			dropDownLocation = new Point(hit.Key.Left, hit.Key.Bottom);
			if(hit.Value is RibbonPage page)
				SelectedPage = page;
			else if(hit.Value is BarEditItem editItem && editItem.Enabled)
				ShowEditor(editItem);
			else if(hit.Value is RibbonGalleryBarItem galleryItem && galleryItem.Enabled)
				ShowGallery(galleryItem.Gallery.Groups.SelectMany(group => group.Items), galleryItem.Gallery.PerformItemClick, new BarItem[0]);
			else if(hit.Value is BarItem item)
				item.PerformClick();
		}
		void ShowDropDown(ToolStripDropDown newDropDown) {
			dropDown?.Dispose();
			dropDown = newDropDown;
			dropDown.Show(this, dropDownLocation);
		}
		internal void ShowGallery(IEnumerable<GalleryItem> items, Action<GalleryItem> click, IEnumerable<BarItem> links) {
			if(!Created)
				return;
			ToolStripDropDownMenu menu = new ToolStripDropDownMenu();
			menu.Items.AddRange(items.Select(item => new ToolStripMenuItem(item.Caption, null, (s, e) => click(item)) { Checked = item.Checked }).ToArray());
			menu.Items.AddRange(links.Select(link => new ToolStripMenuItem(link.Caption, null, (s, e) => link.PerformClick())).ToArray());
			ShowDropDown(menu);
		}
		void ShowEditor(BarEditItem item) {
			BaseEdit editor = (item.Edit ?? new RepositoryItemTextEdit()).CreateEditor();
			editor.Properties.Assign(item.Edit);
			editor.EditValue = item.EditValue;
			editor.Size = new Size(200, ItemHeight);
			if(editor is ButtonEdit buttonEdit)
				buttonEdit.Closed += (s, e) => {
					if(e.CloseMode == PopupCloseMode.Normal)
						CloseEditor(true);
				};
			commit = () => item.EditValue = editor.EditValue;
			Control focused = FindForm()?.ActiveControl;
			ShowDropDown(new ToolStripDropDown());
			dropDown.Items.Add(new ToolStripControlHost(editor) { AutoSize = false, Size = editor.Size });
			dropDown.Closed += (s, e) => {
				Application.RemoveMessageFilter(this);
				focused?.Focus();
			};
			Application.AddMessageFilter(this);
			editor.Controls.OfType<TextBox>().FirstOrDefault()?.Focus();
		}
		void CloseEditor(bool apply) {
			if(apply)
				commit();
			ButtonEdit.CloseDropDown(dropDown);
		}
		bool IMessageFilter.PreFilterMessage(ref Message m) {
			Control target = FromChildHandle(m.HWnd);
			bool enter = m.Msg == 0x100 && (Keys)(int)m.WParam == Keys.Enter;
			if(enter || m.Msg == 0x100 && (Keys)(int)m.WParam == Keys.Escape || (m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207) && (target == null || target.FindForm() != null))
				CloseEditor(enter);
			return false;
		}
		protected override void Dispose(bool disposing) {
			if(disposing)
				dropDown?.Dispose();
			base.Dispose(disposing);
		}
	}
}
