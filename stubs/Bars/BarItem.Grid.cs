/*
 * Stand-in for the bars library's command item: its id, visibility, image settings, tooltip and
 * the bar manager holding it.
 */
using DevExpress.Utils;

namespace DevExpress.XtraBars {
	public partial class BarItem {
		readonly ImageOptions imageOptions = new ImageOptions();
		BarManager manager;
		public int Id { get; set; }
		public BarItemVisibility Visibility { get; set; } = BarItemVisibility.Always;
		public ImageOptions ImageOptions { get { return imageOptions; } }
		public SuperToolTip SuperTip { get; set; }
		public BarManager Manager {
			get { return manager; }
			set {
				if(manager == value)
					return;
				manager?.Items.Remove(this);
				manager = value;
				if(manager != null && !manager.Items.Contains(this))
					manager.Items.Add(this);
			}
		}
	}
}
