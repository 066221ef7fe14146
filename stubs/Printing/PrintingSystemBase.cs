/*
 * Stand-in for the printing library's printing system: here only the painter of its bricks.
 */
using System;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting {
	public partial class PrintingSystemBase : IDisposable {
		readonly BrickPainter brickPainter = new BrickPainter();
		public BrickPainter BrickPainter { get { return brickPainter; } }
		public void Dispose() {
		}
	}
}
