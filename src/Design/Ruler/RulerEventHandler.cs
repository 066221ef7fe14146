/*
 * Ruler section event delegate, and ruler states: none, left or right margin changed, section
 * changed.
 */
namespace DevExpress.XtraReports.Design.Ruler {
	public delegate void RulerSectionEventHandler(object sender, RulerSectionEventArgs e);
	public enum RulerState { None, LeftMarginChanged, RightMarginChanged, SectionChanged }
}
