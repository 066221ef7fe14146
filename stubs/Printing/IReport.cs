/*
 * Stand-in for the printing library's view of a report: it puts its page settings into given ones.
 */
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting {
	public interface IReport {
		void ApplyPageSettings(PageSettings pageSettings);
	}
}
