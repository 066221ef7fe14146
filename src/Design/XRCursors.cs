/*
 * Exposes six shared cursors loaded from embedded .cur resources. The static fields load together
 * the first time the class is used, and each property returns that same instance. Callers must not
 * dispose them, because that would break the cursor for everyone else.
 */
using DevExpress.XtraReports.Native;
using System.Windows.Forms;
namespace DevExpress.XtraReports.Design {
	public static class XRCursors {
		/// <summary>
		/// If any one of these loads throws, the type initializer fails and every property of the
		/// class becomes unusable for the life of the process.
		/// </summary>
		static Cursor rightArrow = ResLoaderBase.LoadColoredCursor("Images.Cursors.RightArrow.cur", typeof(LocalResFinder));
		public static Cursor RightArrow { get { return rightArrow; } }
		static Cursor leftArrow = ResLoaderBase.LoadColoredCursor("Images.Cursors.LeftArrow.cur", typeof(LocalResFinder));
		public static Cursor LeftArrow { get { return leftArrow; } }
		static Cursor upArrow = ResLoaderBase.LoadColoredCursor("Images.Cursors.UpArrow.cur", typeof(LocalResFinder));
		public static Cursor UpArrow { get { return upArrow; } }
		static Cursor downArrow = ResLoaderBase.LoadColoredCursor("Images.Cursors.DownArrow.cur", typeof(LocalResFinder));
		public static Cursor DownArrow { get { return downArrow; } }
		static Cursor canAssignBindingCursor = ResLoaderBase.LoadColoredCursor("Images.Cursors.CanAssignBinding.cur", typeof(LocalResFinder));
		public static Cursor CanAssignBindingCursor { get { return canAssignBindingCursor; } }
		static Cursor canAssignFormattingComponentCursor = ResLoaderBase.LoadColoredCursor("Images.Cursors.CanAssignFormattingComponent.cur", typeof(LocalResFinder));
		public static Cursor CanAssignFormattingComponentCursor { get { return canAssignFormattingComponentCursor; } }
	}
}
