/*
 * Stand-in for the UI suite's tab page: its tab control, that control's look and feel, and the
 * view info that tells where the headers of the control's pages are.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraTab {
	public partial class XtraTabPage : TabPage {
		public class PageHeaderInfo {
			public PageHeaderInfo(Rectangle bounds) {
				Bounds = bounds;
			}
			public Rectangle Bounds { get; }
		}
		public class HeaderViewInfo {
			readonly XtraTabControl control;
			public HeaderViewInfo(XtraTabControl control) {
				this.control = control;
			}
			public IDictionary<XtraTabPage, PageHeaderInfo> AllPages {
				get {
					Dictionary<XtraTabPage, PageHeaderInfo> pages = new Dictionary<XtraTabPage, PageHeaderInfo>();
					int index = 0;
					// Until the control has a handle, this stub estimates each header's bounds
					// from its text width plus 12 and the item height, rather than laying the
					// headers out.
					foreach(XtraTabPage page in control.TabPages)
						pages[page] = new PageHeaderInfo(control.IsHandleCreated ? control.GetTabRect(index++) : new Rectangle(0, 0, TextRenderer.MeasureText(page.Text, control.Font).Width + 12, control.ItemSize.Height));
					return pages;
				}
			}
		}
		public class TabViewInfo {
			public TabViewInfo(XtraTabControl control) {
				HeaderInfo = new HeaderViewInfo(control);
			}
			public HeaderViewInfo HeaderInfo { get; }
		}
		public XtraTabControl TabControl { get { return Parent as XtraTabControl; } }
		protected UserLookAndFeel TabControlLookAndFeel { get { return TabControl != null ? TabControl.LookAndFeel : UserLookAndFeel.Default; } }
		protected TabViewInfo ViewInfo { get { return new TabViewInfo(TabControl); } }
	}
}
