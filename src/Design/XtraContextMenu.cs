/*
 * A designer context menu made from menu item descriptions: an item for each command, a separator
 * for each empty description. Each item keeps the description it was made from.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraReports.Design {
	public class XtraContextMenu : ContextMenuStrip {
		public void AddMenuItems(IList<MenuItemDescription> items) {
			foreach(MenuItemDescription description in items) {
				if(description.IsSeparator) {
					Items.Add(new ToolStripSeparator());
					continue;
				}
				ToolStripMenuItem item = new ToolStripMenuItem(description.Text) { Tag = description };
				if(description.Image != null)
					item.Image = description.Image.IsSvg ? ImageHelper.CreateImageFromSvgImage(description.Image.SvgImage, new Size(16, 16)) : description.Image.Image;
				Items.Add(item);
			}
		}
	}
}
