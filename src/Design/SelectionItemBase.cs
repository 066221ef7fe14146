/*
 * Base of the marks the design view draws over a selected component; a mark is a mouse target of
 * its own.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design {
	public abstract class SelectionItemBase {
		public abstract void Draw(Graphics graphics);
	}
}
