/*
 * Stand-in for the ribbon library's page: a captioned tab holding page groups. CreatePage makes an
 * empty page of the same kind.
 */
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonPage : Component {
		readonly RibbonPageGroupCollection groups = new RibbonPageGroupCollection();
		public RibbonPage() { }
		public RibbonPage(string text) {
			Text = text;
		}
		public string Text { get; set; } = string.Empty;
		public string Name { get; set; } = string.Empty;
		public bool Visible { get; set; } = true;
		public RibbonPageGroupCollection Groups { get { return groups; } }
		public RibbonPageCategory Category { get; internal set; }
		protected virtual RibbonPage CreatePage() {
			return new RibbonPage();
		}
	}
}
