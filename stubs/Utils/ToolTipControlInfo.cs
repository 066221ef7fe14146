/*
 * Stand-in for the UI utilities' tooltip to show for an object: its title and text.
 */
namespace DevExpress.Utils {
	public partial class ToolTipControlInfo {
		public object Object { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
	}
}
