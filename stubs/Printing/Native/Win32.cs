/*
 * Stand-in for the printing library's native helpers: waiting for the next window message.
 */
using System.Threading;

namespace DevExpress.XtraPrinting.Native {
	public static partial class Win32 {
		public static void WaitMessage() {
			Thread.Sleep(1);
		}
	}
}
