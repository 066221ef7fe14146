/*
 * Designer of a table: gives the size a new table takes in a band that prints across the page,
 * a single column as tall as a normal table is wide.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design {
	public partial class XRTableDesigner : XRControlDesigner {
		public static float GetVerticalTableWidth() {
			return DevExpress.XtraReports.Native.DefaultSizes.Table.Width / 3;
		}
		public static SizeF GetVerticalTableSize() {
			return new SizeF(GetVerticalTableWidth(), DevExpress.XtraReports.Native.DefaultSizes.Table.Width);
		}
	}
}
