/*
 * Stand-in for the UI suite's tab control: a tab control of XtraTabPage pages with a look and feel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraTab {
	public partial class XtraTabControl : TabControl, ISupportLookAndFeel {
		readonly UserLookAndFeel lookAndFeel;
		readonly XtraTabPageCollection tabPages;
		public XtraTabControl() {
			lookAndFeel = new UserLookAndFeel(this);
			tabPages = new XtraTabPageCollection(this);
		}
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }
		/// <summary>
		/// This stub only stores the mode and shows no header buttons, unlike the suite's tab
		/// control.
		/// </summary>
		public TabButtonShowMode HeaderButtonsShowMode { get; set; }
		public new XtraTabPageCollection TabPages { get { return tabPages; } }
		public XtraTabPage SelectedTabPage {
			get { return SelectedTab as XtraTabPage; }
			set { SelectedTab = value; }
		}
		public int SelectedTabPageIndex {
			get { return SelectedIndex; }
			set { SelectedIndex = value; }
		}
		internal IEnumerable<XtraTabPage> Pages { get { return base.TabPages.OfType<XtraTabPage>(); } }
		internal void AddPage(XtraTabPage page) {
			base.TabPages.Add(page);
		}
	}
}
