/*
 * Ribbon page groups of the report designer, covering editing, formatting, layout, page setup,
 * view, scripting, and controls such as pivot grids, charts, sparklines and symbology.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public enum XRDesignRibbonPageGroupKind {
		Report, Edit, Font, Data, Clipboard, TextAlignment, Borders, Styles, Behavior, 
		Alignment, Layout, SizeAndLayout, Arranging, PageSetup, Appearance, Design, 
		Zoom, View, Theme, Scripts, HtmlNavigation, Select, Insert, Delete, Distribute, Merge, 
		CellSize, Sparkline, PivotGrid, PivotFields, PivotPrintOptions, Symbology, Chart, Series, Annotations, Show,
		Snapping, Bands, Localization
	}
}
