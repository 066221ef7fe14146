/*
 * What a drop at a position would do, as the design view shows it: the rectangle it highlights,
 * and, for a drop that is refused or warned of, its kind and the message shown.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design.View {
	public class ActionInfo {
		public ActionInfo(RectangleF rect) {
			Rect = rect;
		}
		public ActionInfo(RectangleF rect, ActionKind kind, string message) : this(rect) {
			Kind = kind;
			Message = message;
		}
		public RectangleF Rect { get; }
		public ActionKind Kind { get; }
		public string Message { get; }
	}
}
