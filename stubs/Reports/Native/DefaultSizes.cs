/*
 * Stand-in for the reporting engine's default sizes of new controls, in hundredths of an inch.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Native {
	public static partial class DefaultSizes {
		public static readonly SizeF Table = new SizeF(300, 25);
	}
}
