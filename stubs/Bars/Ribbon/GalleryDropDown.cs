/*
 * Stand-in for the ribbon library's drop-down holding a gallery and item links under it; it raises
 * BeforePopup each time it opens and drops down from its ribbon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon {
	public partial class GalleryDropDown : Component {
		readonly InDropDownGallery gallery = new InDropDownGallery();
		readonly List<BarItem> itemLinks = new List<BarItem>();
		public RibbonControl Ribbon { get; set; }
		public InDropDownGallery Gallery { get { return gallery; } }
		public List<BarItem> ItemLinks { get { return itemLinks; } }
		public event EventHandler BeforePopup;
		public void ShowPopup() {
			BeforePopup?.Invoke(this, EventArgs.Empty);
			Ribbon?.ShowGallery(gallery.Groups.SelectMany(group => group.Items), gallery.PerformItemClick, itemLinks);
		}
	}
}
