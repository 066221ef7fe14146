/*
 * Stand-in for the printing library's cursor keeper: sets the current cursor and restores the one
 * it replaced.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Native {
	public static partial class CursorStorage {
		static readonly Stack<Cursor> cursors = new Stack<Cursor>();
		public static void SetCursor(Cursor cursor) {
			cursors.Push(Cursor.Current);
			Cursor.Current = cursor;
		}
		public static void RestoreCursor() {
			if(cursors.Count > 0)
				Cursor.Current = cursors.Pop();
		}
	}
}
