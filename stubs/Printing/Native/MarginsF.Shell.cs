/*
 * Stand-in for the printing library's page margins in hundredths of an inch, as floats.
 */
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting.Native {
	public partial class MarginsF {
	}
}
