/*
 * Stand-in for the UI-control suite's lines of a rich tooltip: a title or a text line is added by
 * its text.
 */
using System.Collections.Generic;

namespace DevExpress.Utils {
	public partial class ToolTipItemCollection : List<ToolTipItem> {
		public ToolTipTitleItem AddTitle(string title) {
			ToolTipTitleItem item = new ToolTipTitleItem() { Text = title };
			Add(item);
			return item;
		}
		public ToolTipItem Add(string text) {
			ToolTipItem item = new ToolTipItem() { Text = text };
			Add(item);
			return item;
		}
	}
}
